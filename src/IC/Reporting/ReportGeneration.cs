/*
 * Builds log queries over a SQL Server Compact database, both for paged display on screen and for
 * report export. GetLog maps a command name to one query method with the screen page size and
 * returns the rows with their total count. GetLogFile first loads the site and user lists into
 * fields, refuses site-log reports whose counted rows exceed REPORT_PAGE_SIZE, fetches with the
 * report size, and reshapes the rows through a Transform method into a CMSDS table of names and
 * decoded codes before handing it to GenerateReport. The site-log queries and one site-check
 * filter drop and re-create a real table named temp in the database, gather rows from several logs
 * into it and read it back, so temp holds whatever the last such query left. Both entry points
 * close the connection they are given, and people counting rows are fetched separately, trimmed to
 * the cameras a login group may see.
 */
#region Using directives

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.SqlServerCe;
using System.Collections;
using System.Diagnostics;
using System.Globalization;

#endregion

namespace IC.Reporting
{
    // FinishedReportDel:
    //      Delegate for report completion notification.
    //
    // ErrorEvent:
    //      Delegate for error notification.
    //
    public class ReportGeneration
    {
        public delegate void FinishedReportDel(object sender, String filename);
        public delegate void ErrorEvent(object sender, GarraRex.CmsMsg errorMessage);

        public event FinishedReportDel OnFinishedReportEvent;
        /// <summary>
        /// Raised by ThrowException with a reply that copies the client, message id and command
        /// from the failing request and carries the database error text. The event is invoked
        /// directly, so a handler must be attached before ThrowException runs, or the call throws
        /// before the rethrow is reached.
        /// </summary>
        public event ErrorEvent OnErrorEvent;

        /// <summary>
        /// Pattern of year, month, day, then 24-hour time, used when the site log transform and the
        /// people counting query turn a DateTime into text. The user, system and site-check
        /// transforms write day first with their own literal pattern instead, so the two report
        /// families differ in date order.
        /// </summary>
        private const string DATETIME_FORMAT_FROM_DATABASE = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// Invariant culture keeps the '/' and ':' in the format patterns literal; under a culture
        /// with other date or time separators the same pattern would otherwise produce different
        /// characters in the report text.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Site cache filled by GetSite and read by changeSiteIDtoName while a report is
        /// transformed. DecodeSite pads each SiteID to eight characters with leading zeros, and the
        /// lookup compares as integers, so padding does not affect matching.
        /// </summary>
        private GarraRex.Objects.SiteObj[] m_siteObjArray;
        /// <summary>
        /// User cache filled by GetUserInfo and read by changeUserIDtoName. DecodeUserInfo assigns
        /// it only when the UserInfo table has rows, so with an empty table it keeps its earlier
        /// value, which is null on a new instance.
        /// </summary>
        private GarraRex.Objects.UserInfoObj[] m_userObjArray;
        /// <summary>
        /// Produces the select text for the Site, UserInfo and ClientInfo tables from a table name
        /// and a parameter list; it is created once in the constructor and shared by every load in
        /// this class.
        /// </summary>
        private SqlBuilder m_sqlBuilder;

        // number of records per page for queries shown on screen
        private int PAGE_SIZE = 500;

        // maximum number of records in a generated report
        private int REPORT_PAGE_SIZE = 100000;

        // the site filters that take each log into the combined site log; no filter takes all three
        private static readonly int[] EVENT_LOG_FILTERS = { (int)GarraRex.Objects.SiteFilter.NIL, (int)GarraRex.Objects.SiteFilter.Events };
        /// <summary>
        /// Filter values that admit ErrorLog rows into the combined site log. The same array feeds
        /// the SQL IN list of the count in getSiteLogCount and the Array.IndexOf checks in the
        /// fetch methods, so the count and the fetch agree on which logs a filter includes.
        /// </summary>
        private static readonly int[] ERROR_LOG_FILTERS = { (int)GarraRex.Objects.SiteFilter.NIL, (int)GarraRex.Objects.SiteFilter.ErrorLog };
        /// <summary>
        /// Conn_OpLog rows are taken for NIL and for either Connection or SiteOperation, so those
        /// two filter values give exactly the same set of rows, and neither adds event or error
        /// rows.
        /// </summary>
        private static readonly int[] CONN_OP_LOG_FILTERS = { (int)GarraRex.Objects.SiteFilter.NIL, (int)GarraRex.Objects.SiteFilter.Connection, (int)GarraRex.Objects.SiteFilter.SiteOperation };

        // the number of rows of one log ({0}) in a time range, of sites not deleted, when the
        // filter is one of those that take that log ({1})
        private const string SITE_LOG_COUNT = "SELECT COUNT(*) FROM {0}, Site WHERE Site.Site_ID = {0}.Site_ID AND Site.Deleted = 0"
            + " AND {0}.CenterDateTime > @StartCenterDateTime AND {0}.CenterDateTime < @EndCenterDateTime AND @Filter IN ({1})";

        /// <summary>
        /// Only the SqlBuilder is created here; the site and user caches stay unset until
        /// GetLogFile calls GetSite and GetUserInfo, so the name lookups must not run before that.
        /// </summary>
        public ReportGeneration()
        {
            m_sqlBuilder = new SqlBuilder();
        }

        //Throw a exception for db error.
        private void ThrowException(System.Exception e, GarraRex.CmsMsg req)
        {
            // Builds an error reply that echoes the request's client, message id and command so
            // the receiver can pair it with its request, raises OnErrorEvent with it, and then
            // rethrows the same exception so the caller still sees the failure.
            GarraRex.CmsMsg errorReply = new GarraRex.CmsMsg();

            errorReply.header.client = req.header.client;
            errorReply.header.msg_id = req.header.msg_id;
            errorReply.body.command = req.body.command;
            // The error text is the fixed prefix joined directly to the exception message, with no
            // space between them.
            errorReply.error.error_msg = "Database error:" + e.Message;
            OnErrorEvent(this, errorReply);
            throw (e);
        }

        /// <summary>
        /// Loads every row the SqlBuilder's Site query returns and hands the set to DecodeSite,
        /// which replaces m_siteObjArray. Fill opens a closed connection and closes it again, so
        /// the connection ends in the state it started in.
        /// </summary>
        private void GetSite(SqlCeConnection cn)
        {
            DataSet site = new DataSet("CMSDATASET");

            try
            {
                // An empty parameter list asks the builder for its unfiltered Site query, so
                // deleted sites are included in the cache as well.
                string sql = m_sqlBuilder.getCommand("Site", new ArrayList());
                using (SqlCeDataAdapter site_adp = new SqlCeDataAdapter(sql, cn))
                {
                    // Maps the adapter's default result name Table to Site, because DecodeSite
                    // looks the table up by that name.
                    site_adp.TableMappings.Add("Table", "Site");

                    site_adp.Fill(site);
                }

            }
            catch (System.Exception e)
            {
                throw e;

            }

            // Decoding runs after the try block, so an error while building the SiteObj entries is
            // not passed through that catch.
            DecodeSite(site);
        }

        /// <summary>
        /// Turns the Site table into SiteObj entries, one per row in row order, reading only the
        /// Site_ID and Name columns. When there are no rows the cache becomes an empty array rather
        /// than null, so changeSiteIDtoName can always loop over it.
        /// </summary>
        private void DecodeSite(DataSet da)
        {
            GarraRex.Objects.SiteObj[] siteObjArray = new GarraRex.Objects.SiteObj[0];

            // Tables.Count is tested first so a DataSet without tables leaves the empty array in
            // place instead of indexing a missing table.
            if ((da.Tables.Count > 0) && da.Tables["Site"].Rows.Count > 0)
            {
                // Sized to the row count so index i of the array matches row i of the table.
                siteObjArray = new GarraRex.Objects.SiteObj[da.Tables["Site"].Rows.Count];

                //Decode Site table  for audit log

                for (System.Int16 i = 0; i < siteObjArray.Length; i++)
                {
                    siteObjArray[i] = new GarraRex.Objects.SiteObj();


                    // Walks the columns present rather than reading fixed names, so a query
                    // without a Name column leaves Name unset instead of throwing.
                    foreach (DataColumn col in da.Tables["Site"].Columns)
                    {

                        switch (col.ColumnName)
                        {
                            case "Site_ID":

                                siteObjArray[i].SiteID = da.Tables["Site"].Rows[i]["Site_ID"].ToString().Trim();

                                // Pads with leading zeros to eight characters: for a Site_ID of 42
                                // the loop runs 8 - 2 = 6 times and gives 00000042, while an ID
                                // already eight or more characters long is left unchanged because
                                // the loop bound is then zero or negative.
                                int len = siteObjArray[i].SiteID.Length;

                                //make 8 byte site_id field
                                for (int w = 0; w < 8 - len; w++)
                                {
                                    siteObjArray[i].SiteID = "0" + siteObjArray[i].SiteID;
                                }

                                break;



                            case "Name":

                                // A missing Name arrives as DBNull, whose text is empty, so such a
                                // site ends up with an empty name after the trim.
                                if (da.Tables["Site"].Rows[i]["Name"] != null)
                                {
                                    siteObjArray[i].Name = da.Tables["Site"].Rows[i]["Name"].ToString().Trim();
                                }

                                break;


                        }

                    }

                }
            }

            // Replaces the cache as a whole, so lookups never mix entries from two separate loads.
            m_siteObjArray = siteObjArray;
        }

        ///<summary>
        ///Get user info list for  audit log
        ///</summary>
        private void GetUserInfo(SqlCeConnection cn)
        {
            // Same steps as GetSite for the UserInfo table: fill a table mapped to the name
            // UserInfo from the SqlBuilder query, then decode it into m_userObjArray. Fill leaves
            // the connection in the state it found it.
            DataSet userInfo = new DataSet("CMSDATASET");

            try
            {
                string sql = m_sqlBuilder.getCommand("UserInfo", new ArrayList());

                using (SqlCeDataAdapter user_adp = new SqlCeDataAdapter(sql, cn))
                {
                    // The mapping name must match the table name DecodeUserInfo reads.
                    user_adp.TableMappings.Add("Table", "UserInfo");

                    user_adp.Fill(userInfo);
                }

            }
            catch (System.Exception e)
            {
                throw e;
            }

            DecodeUserInfo(userInfo);
        }

        ///<summary>
        ///Decode UserInfo table for audit log
        ///</summary>
        private void DecodeUserInfo(DataSet da)
        {
            // Unlike DecodeSite, nothing is assigned when the table has no rows, so the previous
            // m_userObjArray, possibly null, stays in place for changeUserIDtoName.
            if ((da.Tables.Count > 0) && da.Tables["UserInfo"].Rows.Count > 0)
            {
                // One entry per UserInfo row, in the order the query returned them.
                GarraRex.Objects.UserInfoObj[] userInfoObjArray = new GarraRex.Objects.UserInfoObj[da.Tables["UserInfo"].Rows.Count];

                //Decode UserInfo table 

                for (System.Int16 i = 0; i < userInfoObjArray.Length; i++)
                {
                    userInfoObjArray[i] = new GarraRex.Objects.UserInfoObj();


                    foreach (DataColumn col in da.Tables["UserInfo"].Columns)
                    {

                        switch (col.ColumnName)
                        {
                            case "User_ID":
                                // The ID is kept as trimmed text; changeUserIDtoName converts both
                                // sides to integers when it compares, so a text form with leading
                                // zeros still matches.
                                userInfoObjArray[i].user_id = da.Tables["UserInfo"].Rows[i][col.ColumnName].ToString().Trim();

                                break;

                            case "User_Name":

                                // A NULL User_Name becomes an empty name, since DBNull turns into
                                // empty text.
                                userInfoObjArray[i].user_name = da.Tables["UserInfo"].Rows[i][col.ColumnName].ToString().Trim();

                                break;

                        }

                    }

                }

                // Assigned only inside the row check, after every entry is built.
                m_userObjArray = userInfoObjArray;
            }
        }



        /// Queries log records for display according to the given command
        /// (getSiteLog, getUserLog ...) and returns them in a DataSet.
        /// Returns 0 on success and -9 on a database error.
        public int GetLog(out DataSet ds, SqlCeConnection cn, string command, ArrayList parameters, out int count)
        {
            // Picks the query method by command name, always with querycmd true so each page holds
            // at most PAGE_SIZE rows, and returns the rows through ds and the total row count
            // before paging through count. Returns -9 when anything throws and 0 otherwise; an
            // unknown command returns 0 with an empty DataSet and a count of 0. The connection is
            // closed in every case.
            ds = new CMSDS();
            // count is reset first so a failure before the query reports zero rows rather than a
            // leftover value.
            count = 0;

            try
            {
                // Starts as an empty DataSet so an unmatched command still yields a non-null
                // result for ds.
                DataSet res = new DataSet();
                switch (command)
                {
                    case "getSiteLog":
                        // count is passed by ref so the query method can report the number of rows
                        // found before paging marks the rest deleted.
                        res = getSiteLog(parameters, cn, ref count, true);
                        break;

                    case "getSiteLogG":
                        // Selects the rows of all sites of one customer, given by the Customer_ID
                        // parameter.
                        res = getSiteLogByGroup(parameters, cn, ref count, true);
                        break;

                    case "getSiteLogA":
                        // Selects the rows of every site that is not deleted.
                        res = getAllSiteLog(parameters, cn, ref count, true);
                        break;

                    case "getUserLog":
                        // Selects the User_OpLog rows of the one user named by User_ID.
                        res = getUserLog(parameters, cn, ref count, true);
                        break;

                    case "getUserLogG":
                        res = getUserLogByGroup(parameters, cn, ref count, true);
                        break;

                    case "getUserLogA":
                        res = getAllUserLog(parameters, cn, ref count, true);
                        break;
                
                    case "getSiteCheckLog":
                        // Uses the overload that returns the DataSet; it pages by the request's
                        // PageSize parameter rather than PAGE_SIZE, and it does not refresh
                        // OtherSiteSettings first.
                        res = getSiteCheckLog(parameters, cn, ref count, true);
                        break;

                    case "getSiteCheLis":
                        // Lists the site check settings; this call also adds and removes
                        // OtherSiteSettings rows to match the Site table before reading it.
                        res = getSiteCheckList(parameters, cn, ref count, true);
                        break;

                    case "gepopcLog":
                        // People counting takes no count or page flag; it returns up to 5000 rows
                        // sorted as requested, and count stays 0 for this command.
                        res = GetPeopleCountingLog(parameters, cn);
                        break;
                    default:
                        break;

                }

                // ds is assigned only after the query returns, so on a throw it still holds the
                // empty CMSDS created at the start.
                ds = res;
            }
            catch
            {
                // The exception itself is dropped; the caller learns of the failure only through
                // the -9 result.
                return -9;
            }

            finally
            {
                // Closes the caller's connection even on success, so the caller must reopen it
                // before any further use.
                cn.Close();
            }

            return 0;

        }

        /// Prepares the report data for the given command and passes it
        /// to the report export. Returns -19 when the report would exceed
        /// the maximum number of records.

        public int GetLogFile(SqlCeConnection cn, string command, ArrayList parameters, string exportFileName)
        {
            // Builds one report: loads the site and user caches, reads FileType and Filter from
            // the parameters, appends the file type to the export name, fetches rows with the
            // report page size, converts them with the Transform that matches the command and
            // passes the result to GenerateReport. For the three site-log commands the rows are
            // counted first and -19 is returned without fetching when they exceed
            // REPORT_PAGE_SIZE; otherwise 0 is returned. Errors propagate to the caller after the
            // connection is closed.
            int rowCount = 0;   //keep track of the number of records
            // Stays an empty CMSDS when the report is refused or the command matches no case.
            CMSDS ds = new CMSDS();

            // Default report type used when the command matches no case.
            ReportType rtype = ReportType.SiteLog;

            //copy log to local variables
            GetSite(cn);
            // Both caches are loaded before any Transform runs, because the Transform methods turn
            // Site_ID and User_ID values into names through them.
            GetUserInfo(cn);


            // read report file type and filter
            int filterType = 0;
            string fileType = "";

            // Only FileType and Filter are read here; each query method reads the rest of the same
            // list itself.
            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                if (param.name.Equals("FileType"))
                {
                    fileType = param.value;

                }
                else if (param.name.Equals("Filter"))
                {
                    // Convert.ToInt16 throws for text that is not a whole number in the Int16
                    // range, so a bad Filter fails before any query runs.
                    filterType = System.Convert.ToInt16(param.value);
                }
            }

            // The file type is appended exactly as given, so a caller passing .csv to the name
            // report gets report.csv; no separator is added.
            exportFileName += fileType;
            int count = 0;

            {
                DataSet ch = new DataSet();

                try
                {

                    //get log statistics  
                    switch (command)
                    {
                        case "repSiteLog":
                            // The count covers the three logs with the same site, time range and
                            // filter as the fetch below, so the size limit is checked without
                            // loading the rows themselves.
                            int reportSiteLogCount = getSiteLogCount(parameters, cn, command);
                            // A count of exactly REPORT_PAGE_SIZE still passes; one more row,
                            // 100,001, refuses the report.
                            if (reportSiteLogCount > REPORT_PAGE_SIZE)
                            {
                                // A negative value makes the GenerateReport call below skip, and
                                // the same -19 is returned to the caller.
                                rowCount = -19;
                                // Leaves the switch, not the method; the finally block still
                                // closes the connection.
                                break;
                            }
                            // querycmd false selects REPORT_PAGE_SIZE, so with the default PageNum
                            // of 1 the fetch keeps rows 0 through 99,999, which the count check
                            // above has already bounded.
                            ch = getSiteLog(parameters, cn, ref count, false);
                            // The site log transform writes dates year first, while the user,
                            // system and site-check transforms write them day first.
                            ds = TransformSiteLogDataSet(ReportType.SiteLog, ch);
                            rtype = ReportType.SiteLog;
                            break;

                        case "repSiteLogG":
                            // The same limit check, with the count restricted to one customer's
                            // sites.
                            int reportSiteLogGCount = getSiteLogCount(parameters, cn, command);
                            if (reportSiteLogGCount > REPORT_PAGE_SIZE)
                            {
                                rowCount = -19;
                                break;
                            }
                            // Fetches by Customer_ID through the Site and Customer join instead of
                            // by a single Site_ID.
                            ch = getSiteLogByGroup(parameters, cn, ref count, false);
                            ds = TransformSiteLogDataSet(ReportType.SiteLog, ch);
                            rtype = ReportType.SiteLog;
                            break;

                        case "repSiteLogA":
                            // The same limit check over all sites that are not deleted.
                            int reportSiteLogACount = getSiteLogCount(parameters, cn, command);
                            if (reportSiteLogACount > REPORT_PAGE_SIZE)
                            {
                                rowCount = -19;
                                break;
                            }
                            // Fetches every non-deleted site's rows; with no site condition this
                            // is usually the largest of the three site-log reports.
                            ch = getAllSiteLog(parameters, cn, ref count, false);
                            ds = TransformSiteLogDataSet(ReportType.SiteLog, ch);
                            rtype = ReportType.SiteLog;
                            break;

                        case "repUserLog":
                            // The user and system log reports have no count check, so their size
                            // is bounded only by the page size each query method applies.
                            ch = getUserLog(parameters, cn, ref count, false);
                            ds = TransformUserLogDataSet(ReportType.UserLog, ch);
                            rtype = ReportType.UserLog;
                            break;

                        case "repUserLogG":
                            ch = getUserLogByGroup(parameters, cn, ref count, false);
                            ds = TransformUserLogDataSet(ReportType.UserLog, ch);
                            rtype = ReportType.UserLog;
                            break;

                        case "repUserLogA":
                            ch = getAllUserLog(parameters, cn, ref count, false);
                            ds = TransformUserLogDataSet(ReportType.UserLog, ch);
                            rtype = ReportType.UserLog;
                            break;

                        case "repSysLog":
                            // The system log comes from the stored procedure dbo.PageSysLog, which
                            // receives the report page size as @PageSize.
                            ch = getSysLog(parameters, cn, ref count, false);
                            ds = TransformSysLogDataSet(ReportType.SysLog, ch);
                            rtype = ReportType.SysLog;
                            break;

                        case "repSysLogA":
                            // Same as the system log report but through dbo.PageAllSysLog, without
                            // any site condition.
                            ch = getAllSysLog(parameters, cn, ref count, false);
                            ds = TransformSysLogDataSet(ReportType.SysLog, ch);
                            rtype = ReportType.SysLog;
                            break;
                        case "repSiteCheckLog":
                            // The site check report reads its page from the PageSize parameter,
                            // not from REPORT_PAGE_SIZE, because that overload ignores querycmd.
                            ch = getSiteCheckLog(parameters, cn, ref count, false);
                            ds = TransformSiteCheckLogDataSet(ReportType.SiteCheckLog, ch);
                            rtype = ReportType.SiteCheckLog;
                            break;
						default:
                            break;
                    }


                }
                catch (System.Exception e)
                {
                    throw e;
                }
                finally
                {
                    // The connection is closed before export, so GenerateReport works only from
                    // the CMSDS already built in memory.
                    cn.Close();
                }

                // Any non-negative result means the data was prepared and can be exported.
                if (rowCount >= 0)
                {
                    //call export function according to format required

                    this.GenerateReport(rtype, filterType, ds, exportFileName, fileType);

                }


                return rowCount;



            }
        }



        /// <summary> Calculate the number of row from a query for report generation
        /// </summary>
        private int getSiteLogCount(ArrayList parameters, SqlCeConnection cn, string command)
        {
            // Sums three COUNT(*) results, one each for EventLog, ErrorLog and Conn_OpLog, joined
            // by UNION ALL so each count is its own row; for example 40 event rows, 0 error rows
            // and 15 connection rows give 55. The command is always disposed and errors propagate
            // to GetLogFile.
            SqlCeCommand cmd = new SqlCeCommand();
            try
            {
                cmd.Connection = cn;
                // the rows of the event, error and connection logs that the report reads, one count
                // for each log: of the site, of the customer's sites, or of all sites
                string where = "";
                // Adds one extra condition to each of the three selects; repSiteLogA adds none and
                // so counts all sites that are not deleted.
                switch (command)
                {
                    case "repSiteLog":
                        where = " AND Site.Site_ID = @SiteID";
                        break;

                    case "repSiteLogG":
                        where = " AND Site.Customer_ID = @Customer_ID";
                        break;
                    case "repSiteLogA":
                        break;
					default:
                        break;
                }
                // The same where text follows each formatted select, so all three parts filter
                // alike. UNION ALL is needed rather than UNION: with UNION two logs that both
                // count 10 would collapse into one row and the sum would be 10 instead of 20.
                cmd.CommandText = String.Format(SITE_LOG_COUNT, "EventLog", String.Join(", ", EVENT_LOG_FILTERS)) + where + " UNION ALL "
                    + String.Format(SITE_LOG_COUNT, "ErrorLog", String.Join(", ", ERROR_LOG_FILTERS)) + where + " UNION ALL "
                    + String.Format(SITE_LOG_COUNT, "Conn_OpLog", String.Join(", ", CONN_OP_LOG_FILTERS)) + where;

                // Each parameter is added once by name, and because the three selects share the
                // placeholder names, one value serves every part of the union.
                foreach (GarraRex.CmsMsg.Parameter param in parameters)
                {
                    switch (param.name)
                    {
                        case "Site_ID":
                            // Converted to Int32 first, so a non-numeric Site_ID throws here
                            // before the query runs.
                            cmd.Parameters.AddWithValue("@SiteID", System.Convert.ToInt32(param.value));
                            break;
                        case "StartDateTime":
                            // Dates are sent as parameters here, while the fetch methods splice
                            // text into their SQL; both sides use strict bounds, so the count and
                            // the fetch include the same rows.
                            cmd.Parameters.AddWithValue("@StartCenterDateTime", GarraRex.Helper.ParseDateTime(param.value));
                            break;

                        case "EndDateTime":
                            cmd.Parameters.AddWithValue("@EndCenterDateTime", GarraRex.Helper.ParseDateTime(param.value));
                            break;

                        case "Filter":
                            // @Filter is tested against the constant lists inside the SQL, so a
                            // filter that is in no list makes all three counts zero and the report
                            // is never refused.
                            cmd.Parameters.AddWithValue("@Filter", System.Convert.ToInt16(param.value));
                            break;
                        case "Customer_ID":
                            cmd.Parameters.AddWithValue("@Customer_ID", System.Convert.ToInt32(param.value));
                            break;
                        default:
                            break;
                    }
                }
                // Wrapping the command in an adapter and filling a DataSet gives one table whose
                // rows are the three counts.
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd);
                DataSet resDS;
                using (adapter)
                {
                    resDS = new DataSet();
                    adapter.Fill(resDS);
                }
                int retValue = 0;
                // Adds the counts in the order the union returned them; order does not affect the
                // sum.
                foreach (DataRow row in resDS.Tables[0].Rows)
                {
                    // COUNT(*) comes back as an integer value that Convert.ToInt32 accepts
                    // directly.
                    retValue += Convert.ToInt32(row[0]);
                }
                return retValue;
            }
            finally
            {
                // Disposed in finally so the command is released even when Fill throws.
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Drops the table named temp when information_schema lists it, so a following CREATE TABLE
        /// temp does not fail on a table left by an earlier query. Any error, including a failed
        /// drop, is silently ignored, so the caller only finds out when the create fails.
        /// </summary>
        private void DropTempTableIfExist(SqlCeConnection cn)
        {
            try
            {
                // The name is compared as written, temp in lower case.
                string sql = "select count(*) from information_schema.tables where table_name='temp'";

                DataSet ds = new DataSet("CMSDATASET");
                using (SqlCeDataAdapter adp = new SqlCeDataAdapter(sql, cn))
                {
                    adp.TableMappings.Add("Table", "temp");
                    adp.Fill(ds);
                }

                // The first cell holds the count from the query; zero means there is no table to
                // drop.
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0)
                {
                    sql = "drop table temp";
                    using (SqlCeCommand cmd = new SqlCeCommand(sql, cn))
                    {
                        // ExecuteNonQuery needs an open connection, unlike Fill above, which opens
                        // one itself.
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
            }

        }

        ///<summary>
        /// Site log inquiry per site
        ///</summary>
        ///including connLog,errorLog,and eventLog
        ///
        private DataSet getSiteLog(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            // Fills temp with the event, error and connection log rows of one site in the time
            // range, choosing logs through the filter lists, then reads temp back newest first and
            // keeps one page. count receives the number of rows before paging. Rows outside the
            // page are only marked deleted, so Rows.Count still equals the full set and later
            // readers must skip rows in the Deleted state.
            int page = 1;
            string startDateTime = "";
            string endDateTime = "";
            int filter = 0;
            string siteId = "";

            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                switch (param.name)
                {
                    case "Site_ID":
                        // Converted to Int32 and back to text so the value spliced into the SQL is
                        // a plain integer; a non-numeric Site_ID throws here.
                        siteId = System.Convert.ToString(System.Convert.ToInt32(param.value));
                        break;
                    case "PageNum":
                        // PageNum 0 turns paging off and keeps every row; without the parameter
                        // the page stays 1.
                        page = System.Convert.ToInt16(param.value);
                        break;
                    case "StartDateTime":
                        // The helper's result is placed between single quotes in the SQL, so it
                        // must be a form the database reads as a date.
                        startDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "EndDateTime":
                        endDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;

                    case "Filter":
                        // Convert.ToInt16 throws for values outside the Int16 range.
                        filter = System.Convert.ToInt16(param.value);
                        break;

                    default:
                        break;
                }
            }


            //protect against exception
            DataSet temp = new DataSet("CMSDATASET");
            try
            {
                StringBuilder sql = new StringBuilder();

                //the combined log holds the logs the filter names, all of them when no filter is set
                if (filter >= System.Convert.ToInt32(GarraRex.Objects.SiteFilter.NIL) && filter <= System.Convert.ToInt32(GarraRex.Objects.SiteFilter.ErrorLog))
                {
                    // Only a filter in the range from NIL to ErrorLog builds these statements; for
                    // any other value sql stays empty and the adapter below is given empty text.
                    SqlCeCommand cmd = null;

                    // Must run before CREATE TABLE temp, which would fail if an earlier query left
                    // the table behind.
                    DropTempTableIfExist(cn);

                    //create temp table
                    sql.Append("CREATE TABLE temp(");
                    // temp holds the union of the three logs' columns, all nullable, so each
                    // insert fills only its own columns and leaves the rest NULL.
                    sql.Append("CenterDateTime");
                    sql.Append(" datetime NULL");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Type");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Remarks");
                    // Remarks is limited to 200 characters in temp.
                    sql.Append(" Nvarchar(200) NULL");
                    sql.Append(",");
                    sql.Append("EventType");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("EventStatus");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Source_ID");
                    // Source_ID is bigint while the other numeric columns are int.
                    sql.Append(" bigint NULL");
                    sql.Append(",");
                    sql.Append("ErrorCode");
                    sql.Append(" int NULL");
                    sql.Append(");");

                    // The table is created before any insert; the same variable is then reused for
                    // each later statement.
                    cmd = new SqlCeCommand(sql.ToString(), cn);
                    cmd.ExecuteNonQuery();

                    //insert eventlog query result into temp
                    sql = new StringBuilder("Insert into temp (");
                    // Event rows fill CenterDateTime, Site_ID, EventType, EventStatus and
                    // Source_ID; User_ID, Status, Type, Remarks and ErrorCode stay NULL for them.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("EventType");
                    sql.Append(",");
                    sql.Append("EventStatus");
                    sql.Append(",");
                    sql.Append("Source_ID");
                    sql.Append(") select ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("EventType");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("EventStatus");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("Source_ID");
                    sql.Append(" from ");
                    sql.Append("EventLog");
                    sql.Append(",");
                    sql.Append("Site");
                    // The where clause joins EventLog to Site by Site_ID, drops deleted sites and
                    // keeps the one requested site. The time bounds are strict, so rows stamped
                    // exactly at the start or end time are left out.
                    sql.Append(" where ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = '");
                    // The site ID is spliced between quotes; it was reduced to an integer string
                    // when the parameters were read.
                    sql.Append(siteId);
                    sql.Append("'");
                    // Ordering an insert does not fix the order of rows in temp; the final select
                    // below sorts again.
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                    // The statement text is built in every case but runs only when the filter is
                    // one of EVENT_LOG_FILTERS.
                    if (Array.IndexOf(EVENT_LOG_FILTERS, filter) >= 0)
                    {
                        cmd = new SqlCeCommand(sql.ToString(), cn);
                        cmd.ExecuteNonQuery();
                    }

                    //insert errorlog query result into temp
                    sql = new StringBuilder("Insert into temp (");
                    // Error rows fill CenterDateTime, Site_ID, User_ID and ErrorCode only.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("ErrorCode");
                    sql.Append(") select ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("ErrorCode");
                    sql.Append(" from ");
                    sql.Append("ErrorLog");
                    sql.Append(",");
                    sql.Append("Site");
                    // Same time, deleted-site and site conditions as the event insert, applied to
                    // ErrorLog.
                    sql.Append(" where ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = '");
                    sql.Append(siteId);
                    sql.Append("'");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                    // Runs only for NIL or the ErrorLog filter.
                    if (Array.IndexOf(ERROR_LOG_FILTERS, filter) >= 0)
                    {
                        cmd = new SqlCeCommand(sql.ToString(), cn);
                        cmd.ExecuteNonQuery();
                    }

                    //insert connLog query result into temp
                    sql = new StringBuilder("Insert into temp (");
                    // Connection rows fill CenterDateTime, Site_ID, User_ID, Status, Type and
                    // Remarks.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(",");
                    sql.Append("Type");
                    sql.Append(",");
                    sql.Append("Remarks");
                    sql.Append(") select ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Status");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Type");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Remarks");
                    // Same conditions again, applied to Conn_OpLog.
                    sql.Append(" from ");
                    sql.Append("Conn_OpLog");
                    sql.Append(",");
                    sql.Append("Site");
                    sql.Append(" where ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = '");
                    sql.Append(siteId);
                    sql.Append("'");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                    // Runs for NIL, Connection or SiteOperation.
                    if (Array.IndexOf(CONN_OP_LOG_FILTERS, filter) >= 0)
                    {
                        cmd = new SqlCeCommand(sql.ToString(), cn);
                        cmd.ExecuteNonQuery();
                    }

                    //select temp result
                    sql = new StringBuilder("Select ");
                    // Selects all ten columns of temp, so the result has the same shape whichever
                    // logs were inserted.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(",");
                    sql.Append("Type");
                    sql.Append(",");
                    sql.Append("Remarks");
                    sql.Append(",");
                    sql.Append("ErrorCode");
                    sql.Append(",");
                    sql.Append("EventType");
                    sql.Append(",");
                    sql.Append("EventStatus");
                    sql.Append(",");
                    sql.Append("Source_ID");
                    sql.Append(" from ");
                    sql.Append("temp");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");
                    //Outermost criteria
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(" DESC");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(" DESC");

                }

                // Runs the final select; with the mapping below the result table is named temp in
                // the DataSet.
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql.ToString(), cn))
                {
                    //result of this query will be mapped into a table named temp
                    adapter.TableMappings.Add("Table", "temp");

                    //put the query result into a dataset
                    adapter.Fill(temp);
                }


                // The full number of rows before paging, returned to the caller through the ref
                // parameter so it can work out the page count.
                count = temp.Tables[0].Rows.Count;
                //for pagination
                if (page != 0)
                {
                    // Example: on screen, page 3 keeps indexes 1000 through 1499, since (3 - 1) *
                    // 500 = 1000 and 3 * 500 = 1500; with the report size, page 1 keeps 0 through
                    // 99,999.
                    int pageSize = querycmd ? PAGE_SIZE : REPORT_PAGE_SIZE;
                    for (int i = 0; i < temp.Tables[0].Rows.Count; i++)
                    {
                        if (i < ((page - 1) * pageSize) || i >= page * pageSize)
                        {
                            // Delete only marks the row; it stays in Rows until AcceptChanges, so
                            // the loop index keeps matching each row's fill position.
                            temp.Tables[0].Rows[i].Delete();
                        }
                    }

                }

            }
            catch (System.Exception exc)
            {
                throw exc;
            }
            // Returned with the marked rows still inside; no AcceptChanges is called here.
            return temp;
        }
        
        ///<summary>
        /// Site log inquiry per customer group
        ///</summary>
        ///including connLog,errorLog,and eventLog
        ///
        public DataSet getSiteLogByGroup(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            // Same steps as getSiteLog, but the rows come from every site whose Customer_ID
            // matches the given customer, through a join of each log with Site and Customer.
            int page = 1;
            string startDateTime = "";
            string endDateTime = "";
            int filter = 0;
            string siteId = "";

            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                switch (param.name)
                {
                    case "Customer_ID":
                        // The customer ID is held in the variable named siteId; it is reduced to
                        // an integer string and compared with Customer.Customer_ID.
                        siteId = System.Convert.ToString(System.Convert.ToInt32(param.value));
                        break;
                    case "PageNum":
                        // PageNum 0 turns paging off; the default stays 1.
                        page = System.Convert.ToInt16(param.value);
                        break;
                    case "StartDateTime":
                        startDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "EndDateTime":
                        endDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;

                    case "Filter":
                        filter = System.Convert.ToInt16(param.value);
                        break;

                    default:
                        break;
                }
            }

            //protect against exception
            DataSet temp = new DataSet("CMSDATASET");
            try
            {
                StringBuilder sql = new StringBuilder();

                //the combined log holds the logs the filter names, all of them when no filter is set
                if (filter >= System.Convert.ToInt32(GarraRex.Objects.SiteFilter.NIL) && filter <= System.Convert.ToInt32(GarraRex.Objects.SiteFilter.ErrorLog))
                {
                    SqlCeCommand cmd = null;

                    // Drops a leftover temp before it is created again below.
                    DropTempTableIfExist(cn);

                    //create temp table
                    sql.Append("CREATE TABLE temp(");
                    // Same ten nullable columns as the temp built by getSiteLog.
                    sql.Append("CenterDateTime");
                    sql.Append(" datetime NULL");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Type");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Remarks");
                    sql.Append(" Nvarchar(200) NULL");
                    sql.Append(",");
                    sql.Append("EventType");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("EventStatus");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Source_ID");
                    sql.Append(" bigint NULL");
                    sql.Append(",");
                    sql.Append("ErrorCode");
                    sql.Append(" int NULL");
                    sql.Append(");");

                    // Creates temp before the inserts that depend on it.
                    cmd = new SqlCeCommand(sql.ToString(), cn);
                    cmd.ExecuteNonQuery();

                    //insert eventlog query result into temp
                    sql = new StringBuilder("Insert into temp (");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("EventType");
                    sql.Append(",");
                    sql.Append("EventStatus");
                    sql.Append(",");
                    sql.Append("Source_ID");
                    sql.Append(") select ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("EventType");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("EventStatus");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("Source_ID");
                    sql.Append(" from ");
                    sql.Append("EventLog");
                    sql.Append(",");
                    sql.Append("Site");
                    sql.Append(",");
                    // Customer is added to the join so the given ID can be matched through
                    // Site.Customer_ID.
                    sql.Append("Customer");
                    sql.Append(" where ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Customer_ID");
                    sql.Append(" = ");
                    sql.Append("Customer");
                    sql.Append(".");
                    sql.Append("Customer_ID");
                    sql.Append(" and ");
                    sql.Append("Customer");
                    sql.Append(".");
                    sql.Append("Customer_ID");
                    sql.Append(" = '");
                    // The customer ID is spliced between quotes, already reduced to an integer
                    // string.
                    sql.Append(siteId);
                    sql.Append("'");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                    // Event rows are inserted only for filters in EVENT_LOG_FILTERS.
                    if (Array.IndexOf(EVENT_LOG_FILTERS, filter) >= 0)
                    {
                        cmd = new SqlCeCommand(sql.ToString(), cn);
                        cmd.ExecuteNonQuery();
                    }

                    //insert errorlog query result into temp
                    sql = new StringBuilder("Insert into temp (");
                    // Error rows fill CenterDateTime, Site_ID, User_ID and ErrorCode.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("ErrorCode");
                    sql.Append(") select ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("ErrorCode");
                    sql.Append(" from ");
                    sql.Append("ErrorLog");
                    sql.Append(",");
                    sql.Append("Site");
                    sql.Append(",");
                    sql.Append("Customer");
                    sql.Append(" where ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Customer_ID");
                    sql.Append(" = ");
                    sql.Append("Customer");
                    sql.Append(".");
                    sql.Append("Customer_ID");
                    sql.Append(" and ");
                    sql.Append("Customer");
                    sql.Append(".");
                    sql.Append("Customer_ID");
                    sql.Append(" = '");
                    sql.Append(siteId);
                    sql.Append("'");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                    // Runs only for NIL or the ErrorLog filter.
                    if (Array.IndexOf(ERROR_LOG_FILTERS, filter) >= 0)
                    {
                        cmd = new SqlCeCommand(sql.ToString(), cn);
                        cmd.ExecuteNonQuery();
                    }

                    //insert connLog query result into temp
                    sql = new StringBuilder("Insert into temp (");
                    // Connection rows fill CenterDateTime, Site_ID, User_ID, Status, Type and
                    // Remarks.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(",");
                    sql.Append("Type");
                    sql.Append(",");
                    sql.Append("Remarks");
                    sql.Append(") select ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Status");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Type");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Remarks");
                    sql.Append(" from ");
                    sql.Append("Conn_OpLog");
                    sql.Append(",");
                    sql.Append("Site");
                    sql.Append(",");
                    sql.Append("Customer");
                    sql.Append(" where ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Customer_ID");
                    sql.Append(" = ");
                    sql.Append("Customer");
                    sql.Append(".");
                    sql.Append("Customer_ID");
                    sql.Append(" and ");
                    sql.Append("Customer");
                    sql.Append(".");
                    sql.Append("Customer_ID");
                    sql.Append(" = '");
                    sql.Append(siteId);
                    sql.Append("'");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                    // Runs for NIL, Connection or SiteOperation.
                    if (Array.IndexOf(CONN_OP_LOG_FILTERS, filter) >= 0)
                    {
                        cmd = new SqlCeCommand(sql.ToString(), cn);
                        cmd.ExecuteNonQuery();
                    }

                    //select temp result
                    sql = new StringBuilder("Select ");
                    // Reads every column of temp, newest first, with ties broken by Site_ID and
                    // then Status.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(",");
                    sql.Append("Type");
                    sql.Append(",");
                    sql.Append("Remarks");
                    sql.Append(",");
                    sql.Append("ErrorCode");
                    sql.Append(",");
                    sql.Append("EventType");
                    sql.Append(",");
                    sql.Append("EventStatus");
                    sql.Append(",");
                    sql.Append("Source_ID");
                    sql.Append(" from ");
                    sql.Append("temp");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");
                    //Outermost criteria
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(" DESC");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(" DESC");
                }

                // The result table is mapped to the name Conn_OpLog here, not temp as in
                // getSiteLog; each Transform renames the first table itself, so the report path
                // does not depend on this name.
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql.ToString(), cn))
                {
                    //result of this query will be mapped into a table named Conn_OpLog
                    adapter.TableMappings.Add("Table", "Conn_OpLog");

                    //put the query result into a dataset
                    adapter.Fill(temp);
                }

                // Row count before paging, handed back through count.
                count = temp.Tables[0].Rows.Count;
                //for pagination
                if (page != 0)
                {
                    // PAGE_SIZE for screen queries, REPORT_PAGE_SIZE for reports.
                    int pageSize = querycmd ? PAGE_SIZE : REPORT_PAGE_SIZE;
                    for (int i = 0; i < temp.Tables[0].Rows.Count; i++)
                    {
                        if (i < ((page - 1) * pageSize) || i >= page * pageSize)
                        {
                            // Marks the row outside the page as deleted; it remains in the
                            // collection.
                            temp.Tables[0].Rows[i].Delete();
                        }
                    }

                }

            }
            catch (System.Exception exc)
            {
                throw exc;
            }

            return temp;


        }

        ///<summary>
        /// for AUDIT L0G - Site Log per All Site
        ///</summary>
        ///including connLog,errorLog, and eventLog
        ///

        public DataSet getAllSiteLog(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            // Same steps as getSiteLog with no site or customer condition, so it covers every site
            // that is not deleted.
            int page = 1;
            string startDateTime = "";
            string endDateTime = "";
            int filter = 0;

            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                switch (param.name)
                {
                    case "PageNum":
                        // No Site_ID or Customer_ID parameter is read here; any such entries in
                        // the list are ignored.
                        page = System.Convert.ToInt16(param.value);

                        break;
                    case "StartDateTime":
                        startDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "EndDateTime":
                        endDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    
                    case "Filter":
                        filter = System.Convert.ToInt16(param.value);
                        break;


                    default:
                        break;
                }
            }

            //protect against exception
            DataSet temp = new DataSet("CMSDATASET");
            try
            {
                StringBuilder sql = new StringBuilder();

                //the combined log holds the logs the filter names, all of them when no filter is set
                if (filter >= System.Convert.ToInt32(GarraRex.Objects.SiteFilter.NIL) && filter <= System.Convert.ToInt32(GarraRex.Objects.SiteFilter.ErrorLog))
                {
                    SqlCeCommand cmd=null;

                    // Drops a leftover temp so the create below does not fail.
                    DropTempTableIfExist(cn);

                    //create temp table
                    sql.Append("CREATE TABLE temp(");
                    // Same ten nullable columns as the other site log temp tables.
                    sql.Append("CenterDateTime");
                    sql.Append(" datetime NULL");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Type");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Remarks");
                    sql.Append(" Nvarchar(200) NULL");
                    sql.Append(",");
                    sql.Append("EventType");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("EventStatus");
                    sql.Append(" int NULL");
                    sql.Append(",");
                    sql.Append("Source_ID");
                    sql.Append(" bigint NULL");
                    sql.Append(",");
                    sql.Append("ErrorCode");
                    sql.Append(" int NULL");
                    sql.Append(");");

                    // Creates temp before the three inserts.
                    cmd = new SqlCeCommand(sql.ToString(), cn);
                    cmd.ExecuteNonQuery();

                    //insert eventlog query result into temp
                    sql = new StringBuilder("Insert into temp (");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("EventType");
                    sql.Append(",");
                    sql.Append("EventStatus");
                    sql.Append(",");
                    sql.Append("Source_ID");
                    sql.Append(") select ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("EventType");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("EventStatus");
                    sql.Append(",");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("Source_ID");
                    sql.Append(" from ");
                    sql.Append("EventLog");
                    sql.Append(",");
                    // Joined only with Site, to exclude deleted sites.
                    sql.Append("Site");
                    sql.Append(" where ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = ");
                    sql.Append("EventLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                    // Event rows only for filters in EVENT_LOG_FILTERS.
                    if (Array.IndexOf(EVENT_LOG_FILTERS, filter) >= 0)
                    {
                        cmd = new SqlCeCommand(sql.ToString(), cn);
                        cmd.ExecuteNonQuery();
                    }

                    //insert errorlog query result into temp
                    sql = new StringBuilder("Insert into temp (");
                    // Error rows fill CenterDateTime, Site_ID, User_ID and ErrorCode.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("ErrorCode");
                    sql.Append(") select ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("ErrorCode");
                    sql.Append(" from ");
                    sql.Append("ErrorLog");
                    sql.Append(",");
                    sql.Append("Site");
                    sql.Append(" where ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = ");
                    sql.Append("ErrorLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                    // Runs only for NIL or the ErrorLog filter.
                    if (Array.IndexOf(ERROR_LOG_FILTERS, filter) >= 0)
                    {
                        cmd = new SqlCeCommand(sql.ToString(), cn);
                        cmd.ExecuteNonQuery();
                    }

                    //insert connLog query result into temp
                    sql = new StringBuilder("Insert into temp (");
                    // Connection rows fill CenterDateTime, Site_ID, User_ID, Status, Type and
                    // Remarks.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(",");
                    sql.Append("Type");
                    sql.Append(",");
                    sql.Append("Remarks");
                    sql.Append(") select ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Status");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Type");
                    sql.Append(",");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Remarks");
                    sql.Append(" from ");
                    sql.Append("Conn_OpLog");
                    sql.Append(",");
                    sql.Append("Site");
                    sql.Append(" where ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("Site");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" = ");
                    sql.Append("Conn_OpLog");
                    sql.Append(".");
                    sql.Append("Site_ID");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                    // Runs for NIL, Connection or SiteOperation.
                    if (Array.IndexOf(CONN_OP_LOG_FILTERS, filter) >= 0)
                    {
                        cmd = new SqlCeCommand(sql.ToString(), cn);
                        cmd.ExecuteNonQuery();
                    }

                    //select temp result
                    sql = new StringBuilder("Select ");
                    // Reads temp back with the same column list and ordering as the per-site
                    // query.
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(",");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(",");
                    sql.Append("Type");
                    sql.Append(",");
                    sql.Append("Remarks");
                    sql.Append(",");
                    sql.Append("ErrorCode");
                    sql.Append(",");
                    sql.Append("EventType");
                    sql.Append(",");
                    sql.Append("EventStatus");
                    sql.Append(",");
                    sql.Append("Source_ID");
                    sql.Append(" from ");
                    sql.Append("temp");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");
                    //Outermost criteria
                    sql.Append(",");
                    sql.Append("Site_ID");
                    sql.Append(" DESC");
                    sql.Append(",");
                    sql.Append("Status");
                    sql.Append(" DESC");

                }

                // The mapping name differs from getSiteLog, but callers rename or read the first
                // table by index.
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql.ToString(), cn))
                {
                    //result of this query will be mapped into a table named Conn_OpLog
                    adapter.TableMappings.Add("Table", "Conn_OpLog");

                    //put the query result into a dataset
                    adapter.Fill(temp);
                }

                // Total rows over all sites before paging.
                count = temp.Tables[0].Rows.Count;
                //for pagination
                if (page != 0)
                {
                    // Example: screen page 2 keeps indexes 500 through 999.
                    int pageSize = querycmd ? PAGE_SIZE : REPORT_PAGE_SIZE;
                    for (int i = 0; i < temp.Tables[0].Rows.Count; i++)
                    {
                        if (i < ((page - 1) * pageSize) || i >= page * pageSize)
                        {
                            temp.Tables[0].Rows[i].Delete();
                        }
                    }

                }


            }
            catch (System.Exception exc)
            {
                throw exc;

            }

            return temp;
        }



        ///<summary>
        /// User log inquiry per user
        ///</summary>
        public DataSet getUserLog(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            // Reads the User_OpLog rows of one user who is not marked deleted in UserInfo, newest
            // first, and keeps one page. No temporary table is used; the query is built only when
            // the filter equals UserFilter.NIL, and any other filter leaves the text empty.
            int page = 1;
            string startDateTime = "";
            string endDateTime = "";
            int filter = 0;
            string userId = "";

            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                switch (param.name)
                {
                    case "User_ID":
                        // userId is spliced without quotes after being reduced to an integer
                        // string, so a non-numeric User_ID throws here.
                        userId = System.Convert.ToString(System.Convert.ToInt32(param.value));
                        break;
                    case "PageNum":
                        // PageNum 0 keeps every row; the default is page 1.
                        page = System.Convert.ToInt16(param.value);
                        break;
                    case "StartDateTime":
                        startDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "EndDateTime":
                        endDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "Filter":
                        filter = System.Convert.ToInt16(param.value);
                        break;

                    default:
                        break;
                }
            }

            //protect against exception
            DataSet temp = new DataSet("CMSDATASET");
            try
            {

                StringBuilder sql = new StringBuilder();
                // Only the NIL user filter builds a query.
                if (System.Convert.ToInt32(GarraRex.Objects.UserFilter.NIL) == filter)
                {
                    // Selects time, user, operation code and remarks; the operation code is turned
                    // into text by the Transform step.
                    sql.Append("Select ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("Operation");
                    sql.Append(",");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("Remarks");
                    sql.Append(" from ");
                    sql.Append("User_OpLog");
                    sql.Append(",");
                    sql.Append("UserInfo");
                    // The where clause uses strict time bounds, skips users marked deleted and
                    // joins UserInfo to User_OpLog by User_ID.
                    sql.Append(" where ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("UserInfo");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("UserInfo");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(" = ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(" and ");
                    sql.Append("UserInfo");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(" = ");
                    sql.Append(userId);
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                }

                // The result table is named User_OpLog by the mapping.
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql.ToString(), cn))
                {
                    //result of this query will be mapped into a table named User_OpLog
                    adapter.TableMappings.Add("Table", "User_OpLog");

                    //put the query result into a dataset
                    adapter.Fill(temp);
                }

                // Full row count before paging, handed back through count.
                count = temp.Tables[0].Rows.Count;
                //for pagination
                if (page != 0)
                {
                    // PAGE_SIZE for screen queries, REPORT_PAGE_SIZE for reports.
                    int pageSize = querycmd ? PAGE_SIZE : REPORT_PAGE_SIZE;
                    for (int i = 0; i < temp.Tables[0].Rows.Count; i++)
                    {
                        if (i < ((page - 1) * pageSize) || i >= page * pageSize)
                        {
                            // Marks rows outside the page deleted without removing them.
                            temp.Tables[0].Rows[i].Delete();
                        }
                    }

                }


            }
            catch (System.Exception exc)
            {
                throw exc;

            }

            return temp;


        }



        /// <summary>
        /// for AUDIT LOG - User Log per All User
        /// </summary>
        ///
        public DataSet getAllUserLog(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            // Same as getUserLog without a user condition, so it returns the operations of every
            // user not marked deleted.
            int page = 1;
            string startDateTime = "";
            string endDateTime = "";
            int filter = 0;

            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                switch (param.name)
                {
                    case "PageNum":
                        // PageNum 0 keeps every row; the default is page 1.
                        page = System.Convert.ToInt16(param.value);

                        break;
                    case "StartDateTime":
                        startDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "EndDateTime":
                        endDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "Filter":
                        filter = System.Convert.ToInt16(param.value);
                        break;

                    default:
                        break;
                }
            }

            //protect against exception
            DataSet temp = new DataSet("CMSDATASET");
            try
            {
                StringBuilder sql = new StringBuilder();

                // Only the NIL user filter builds a query; any other value leaves the text empty.
                if (System.Convert.ToInt32(GarraRex.Objects.UserFilter.NIL) == filter)
                {
                    sql.Append("Select ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("Operation");
                    sql.Append(",");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("Remarks");
                    sql.Append(" from ");
                    sql.Append("User_OpLog");
                    sql.Append(",");
                    sql.Append("UserInfo");
                    // The join with UserInfo is kept only to exclude deleted users.
                    sql.Append(" where ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("UserInfo");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("UserInfo");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(" = ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");

                }

                // The result table is named User_OpLog by the mapping.
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql.ToString(), cn))
                {
                    //result of this query will be mapped into a table named User_OpLog
                    adapter.TableMappings.Add("Table", "User_OpLog");

                    //put the query result into a dataset
                    adapter.Fill(temp);
                }

                // Full row count before paging.
                count = temp.Tables[0].Rows.Count;
                //for pagination
                if (page != 0)
                {
                    // Example: screen page 1 keeps indexes 0 through 499.
                    int pageSize = querycmd ? PAGE_SIZE : REPORT_PAGE_SIZE;
                    for (int i = 0; i < temp.Tables[0].Rows.Count; i++)
                    {
                        if (i < ((page - 1) * pageSize) || i >= page * pageSize)
                        {
                            temp.Tables[0].Rows[i].Delete();
                        }
                    }

                }


            }
            catch (System.Exception exc)
            {
                throw exc;

            }

            return temp;
        }

        /// <summary>
        /// Inquiry per User per Group
        /// </summary>
        ///
        public DataSet getUserLogByGroup(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            // Reads the User_OpLog rows of every non-deleted user whose Group_ID matches the given
            // group, through a join of UserInfo and GroupInfo, newest first, and keeps one page.
            int page = 1;
            string startDateTime = "";
            string endDateTime = "";
            int filter = 0;
            string group_id = "";

            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                switch (param.name)
                {
                    case "Group_ID":
                        // Reduced to an integer string and later spliced between quotes; a
                        // non-numeric Group_ID throws here.
                        group_id = System.Convert.ToString(System.Convert.ToInt32(param.value));
                        break;
                    case "PageNum":
                        page = System.Convert.ToInt16(param.value);
                        break;
                    case "StartDateTime":
                        startDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "EndDateTime":
                        endDateTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;

                    case "Filter":
                        filter = System.Convert.ToInt16(param.value);
                        break;

                    default:
                        break;
                }
            }

            //protect against exception
            DataSet temp = new DataSet("CMSDATASET");
            try
            {
                StringBuilder sql = new StringBuilder();

                // Only the NIL user filter builds a query.
                if (System.Convert.ToInt32(GarraRex.Objects.UserFilter.NIL) == filter)
                {
                    sql.Append("Select ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(",");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(",");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("Operation");
                    sql.Append(",");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("Remarks");
                    sql.Append(" from ");
                    sql.Append("User_OpLog");
                    sql.Append(",");
                    sql.Append("UserInfo");
                    sql.Append(",");
                    // GroupInfo is joined so the given ID is matched through UserInfo.Group_ID.
                    sql.Append("GroupInfo");
                    sql.Append(" where ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" > '");
                    sql.Append(startDateTime);
                    sql.Append("' and ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("CenterDateTime");
                    sql.Append(" < '");
                    sql.Append(endDateTime);
                    sql.Append("' and ");
                    sql.Append("UserInfo");
                    sql.Append(".");
                    sql.Append("Deleted");
                    sql.Append(" = 0 and ");
                    sql.Append("UserInfo");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(" = ");
                    sql.Append("User_OpLog");
                    sql.Append(".");
                    sql.Append("User_ID");
                    sql.Append(" and ");
                    sql.Append("UserInfo");
                    sql.Append(".");
                    sql.Append("Group_ID");
                    sql.Append(" = ");
                    sql.Append("GroupInfo");
                    sql.Append(".");
                    sql.Append("Group_ID");
                    sql.Append(" and ");
                    sql.Append("GroupInfo");
                    sql.Append(".");
                    sql.Append("Group_ID");
                    sql.Append(" = '");
                    sql.Append(group_id);
                    sql.Append("'");
                    sql.Append(" ORDER BY ");
                    sql.Append("CenterDateTime");
                    sql.Append(" DESC");
                }

                // The adapter runs the text built above, or empty text for a filter other than
                // NIL.
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql.ToString(), cn);

                //result of this query will be mapped into a table named User_OpLog
                adapter.TableMappings.Add("Table", "User_OpLog");

                //put the query result into a dataset
                adapter.Fill(temp);

                // Full row count before paging, handed back through count.
                count = temp.Tables[0].Rows.Count;
                //for pagination
                if (page != 0)
                {
                    // PAGE_SIZE for screen queries, REPORT_PAGE_SIZE for reports.
                    int pageSize = querycmd ? PAGE_SIZE : REPORT_PAGE_SIZE;
                    for (int i = 0; i < temp.Tables[0].Rows.Count; i++)
                    {
                        if (i < ((page - 1) * pageSize) || i >= page * pageSize)
                        {
                            temp.Tables[0].Rows[i].Delete();
                        }
                    }

                }

            }
            catch (System.Exception exc)
            {
                throw exc;

            }

            return temp;
        }


        public DataSet getSysLog(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            DataSet ds = new DataSet();
            SqlCeCommand cmd = new SqlCeCommand("dbo.PageSysLog", cn);

            try
            {

                // StoredProcedure makes the command text be read as a procedure name rather than
                // as SQL.
                cmd.CommandType = CommandType.StoredProcedure;
                // querycmd picks the size the procedure pages by: PAGE_SIZE for screen queries,
                // REPORT_PAGE_SIZE for reports.
                int pageSize = 0;
                if (querycmd)
                {
                    pageSize = PAGE_SIZE;
                }
                else
                {
                    pageSize = REPORT_PAGE_SIZE;
                }
                foreach (GarraRex.CmsMsg.Parameter param in parameters)
                {
                    switch (param.name)
                    {
                        case "Site_ID":
                            cmd.Parameters.AddWithValue("@SiteID", System.Convert.ToInt32(param.value));
                            break;
                        case "PageNum":
                            // Paging is left to the procedure, which receives the page number as
                            // @PageIndex; nothing is trimmed here.
                            cmd.Parameters.AddWithValue("@PageIndex", System.Convert.ToInt16(param.value));
                            break;
                        case "StartDateTime":
                            // Dates are sent as parameters rather than spliced into text.
                            cmd.Parameters.AddWithValue("@StartCenterDateTime", GarraRex.Helper.ParseDateTime(param.value));
                            break;

                        case "EndDateTime":
                            cmd.Parameters.AddWithValue("@EndCenterDateTime", GarraRex.Helper.ParseDateTime(param.value));
                            break;

                        case "Filter":
                            cmd.Parameters.AddWithValue("@Filter", System.Convert.ToInt16(param.value));
                            break;

                        case "Server_ID":
                            // Server_ID is not sent as it is: it is looked up in ClientInfo, and
                            // the first matching row's ClientID becomes @ServerClientID.
                            ArrayList param_set = new ArrayList();
                            GarraRex.CmsMsg.Parameter para = new GarraRex.CmsMsg.Parameter("Server_ID", param.value);

                            param_set.Add(para);
                            DataSet resultDS = new DataSet("CMSDATASET");
                            try
                            {
                                // The builder produces the ClientInfo query from the one-entry
                                // parameter list.
                                string query = m_sqlBuilder.getCommand("ClientInfo", param_set);
                                using (SqlCeDataAdapter OP_adp = new SqlCeDataAdapter(query, cn))
                                {
                                    OP_adp.TableMappings.Add("Table", "ClientInfo");
                                    OP_adp.Fill(resultDS);
                                }

                            }
                            catch (System.Exception e)
                            {
                                throw e;
                            }


                            // No matching row, or a ClientID that IsInteger rejects, leaves
                            // @ServerClientID out of the call.
                            if (resultDS.Tables["ClientInfo"].Rows.Count > 0)
                            {
                                string ClientID = resultDS.Tables["ClientInfo"].Rows[0]["ClientID"].ToString();
                                if (GarraRex.Helper.IsInteger(ClientID))
                                {
                                    // Convert.ToInt16 limits the client ID to the Int16 range.
                                    cmd.Parameters.AddWithValue("@ServerClientID", System.Convert.ToInt16(ClientID));
                                }
                            }
                            break;


                        default:
                            break;
                    }
                }
                // Added after the loop so the page size is always present, whatever the list
                // holds.
                cmd.Parameters.AddWithValue("@PageSize", pageSize);
                cmd.Parameters.AddWithValue("@COUNT", 0);
                // Added as 0 and then switched to ReturnValue, so after execution it holds the
                // procedure's return value.
                cmd.Parameters["@COUNT"].Direction = ParameterDirection.ReturnValue;
                {
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd);
                    using (adapter)
                    {
                        // Fill returns the number of rows added, which is kept until @COUNT is
                        // read.
                        count = adapter.Fill(ds);
                    }

                    // GetFillParameters returns the select command's parameters, so @COUNT can be
                    // read after Fill has run the procedure.
                    IDataParameter[] parms = adapter.GetFillParameters();
                    for (short i = 0; i < parms.Length; i++)
                    {
                        if (parms[i].ParameterName.Equals("@COUNT"))
                            count = Convert.ToInt32(parms[i].Value);
                    }
                }

            }
            catch
            {

            }
            finally
            {
                // Disposed in finally, also after the swallowed error.
                cmd.Dispose();
            }

            return ds;
        }

        ///<summary>
        /// System log inquiry for all sites
        ///</summary>
        public DataSet getAllSysLog(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            // Same as getSysLog for all sites, through dbo.PageAllSysLog; there is no Site_ID or
            // Server_ID handling, and any error is caught so the DataSet comes back as far as it
            // was filled.
            DataSet ds = new DataSet();

            try
            {
                SqlCeCommand cmd = new SqlCeCommand("dbo.PageAllSysLog", cn);
                // The command text is a procedure name.
                cmd.CommandType = CommandType.StoredProcedure;
                // PAGE_SIZE for screen queries, REPORT_PAGE_SIZE for reports.
                int pageSize = 0;
                if (querycmd)
                {
                    pageSize = PAGE_SIZE;
                }
                else
                {
                    pageSize = REPORT_PAGE_SIZE;
                }
                foreach (GarraRex.CmsMsg.Parameter param in parameters)
                {
                    switch (param.name)
                    {
                        case "PageNum":
                            // The procedure pages by @PageIndex; nothing is trimmed here.
                            cmd.Parameters.AddWithValue("@PageIndex", System.Convert.ToInt16(param.value));
                            break;
                        case "StartDateTime":
                            cmd.Parameters.AddWithValue("@StartCenterDateTime", GarraRex.Helper.ParseDateTime(param.value));
                            break;

                        case "EndDateTime":
                            cmd.Parameters.AddWithValue("@EndCenterDateTime", GarraRex.Helper.ParseDateTime(param.value));
                            break;

                        case "Filter":
                            cmd.Parameters.AddWithValue("@Filter", System.Convert.ToInt16(param.value));
                            break;

                        default:
                            break;
                    }
                }
                // Always sent, whatever the parameter list holds.
                cmd.Parameters.AddWithValue("@PageSize", pageSize);
                cmd.Parameters.AddWithValue("@COUNT", 0);
                // Switched to ReturnValue so the procedure's return value is read back into it.
                cmd.Parameters["@COUNT"].Direction = ParameterDirection.ReturnValue;
                {
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd);
                    using (adapter)
                    {
                        // Row count, replaced below by the value of @COUNT when that parameter is
                        // found.
                        count = adapter.Fill(ds);
                    }

                    // Reads the parameters back from the select command after Fill.
                    IDataParameter[] parms = adapter.GetFillParameters();
                    for (short i = 0; i < parms.Length; i++)
                    {
                        if (parms[i].ParameterName.Equals("@COUNT"))
                            count = Convert.ToInt32(parms[i].Value);
                    }
                }

            }
            catch
            {

            }

            return ds;
        }

        /// <summary>
        /// Returns the site check rows for the chosen filter, with allsite set to the number of
        /// rows fetched and lostsite to how many of them have DialResult 1, then keeps the page
        /// asked for through the PageSize parameter. Before the query it adds sites missing from
        /// OtherSiteSettings and removes deleted ones, so filter 2 sees the current list of checked
        /// sites. Returns -9 on any error and 0 otherwise.
        /// </summary>
        public int getSiteCheckLog(out DataSet ds, SqlCeConnection cn, string command, ArrayList parameters, out int count, out int lostsite, out int allsite)
        {
            ds = new DataSet("CMSDATASET");
            count = 0;
            lostsite = 0;
            allsite = 0;
            // PageSize must be given whenever PageNum is not 0: with the default of 0 every index
            // satisfies i >= 1 * 0 and every row is marked deleted.
            int page = 1;
            int filter = 0;
            string scheduleTime = System.String.Empty;
            int filterpage = 0;
            StringBuilder sql = new StringBuilder();
            // Drops a leftover temp here, because filter 2 in GetSiteCheckLogString creates that
            // table again.
            DropTempTableIfExist(cn);
            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                switch (param.name)
                {
                    case "PageNum":
                        page = System.Convert.ToInt16(param.value);
                        break;
                    case "StartDateTime":
                        GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "EndDateTime":
                        GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "Filter":
                        filter = System.Convert.ToInt16(param.value);
                        break;
                    case "ScheduleTime":
                        // Converted by the helper and spliced between quotes by
                        // GetSiteCheckLogString.
                        scheduleTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(param.value);
                        break;
                    case "PageSize":
                        // Page size chosen by the caller, independent of PAGE_SIZE and
                        // REPORT_PAGE_SIZE.
                        filterpage = System.Convert.ToInt16(param.value);
                        break;

                    default:
                        break;
                }
            }

            {
                try
                {
                    // Add first, then delete, both before the query, so the OtherSiteSettings rows
                    // that filter 2 reads match the current Site table.
                    AddSiteToOtherSiteSettingsList(cn);
                    DeletsiteToOtherSiteSettingsList(cn);
                    // For filter 2 this call already runs statements on the connection; for the
                    // others it only builds text.
                    sql = GetSiteCheckLogString(filter, scheduleTime, cn);
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql.ToString(), cn))
                    {
                        adapter.TableMappings.Add("Table", "temp");
                        // Fill returns the number of rows added, which becomes both count and
                        // allsite.
                        count = adapter.Fill(ds);
                    }
                    allsite = count;
                    // Reset before counting so only rows from this fill are counted.
                    lostsite = 0;

                    // Only result sets that carry DialResult are counted; filter 0 returns only
                    // ScheduleTime, so lostsite stays 0 for it.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Columns.Contains("DialResult"))
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Compared as trimmed text, so a numeric 1 from the database matches;
                            // filter 3 returns only such rows, so lostsite then equals allsite.
                            if (ds.Tables[0].Rows[i]["DialResult"].ToString().Trim() == "1")
                            {
                                lostsite = lostsite + 1;
                            }
                        }
                    }

                    // Counts are taken before this step, so they cover every row and not just the
                    // page.
                    if (page != 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Example: PageNum 2 with PageSize 20 keeps indexes 20 through 39 and
                            // marks the rest deleted.
                            if (i < ((page - 1) * filterpage) || i >= page * filterpage)
                            {
                                ds.Tables[0].Rows[i].Delete();
                            }
                        }
                    }
                }
                catch
                {
                    // Any error, including one from the settings refresh, gives -9; the out values
                    // keep whatever was set before it.
                    return -9;
                }
                return 0;
            }
        }

        public DataSet getSiteCheckLog(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            // Same query and paging as the out overload, but without refreshing OtherSiteSettings
            // and without the lost-site count; every error is swallowed and whatever was filled is
            // returned.
            DataSet ds = new DataSet("CMSDATASET");
            int page = 1;
            int filter = 0;
            string scheduleTime = System.String.Empty;
            int filterpage = 0;
            StringBuilder sql = new StringBuilder();
            // Drops a leftover temp before filter 2 creates it again.
            DropTempTableIfExist(cn);
            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                switch (param.name)
                {
                    case "PageNum":
                        page = System.Convert.ToInt16(param.value);
                        break;
                    case "StartDateTime":
                        GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "EndDateTime":
                        GarraRex.Helper.ParseSearchDateTimeStrInDB(System.Convert.ToString(param.value));
                        break;
                    case "Filter":
                        filter = System.Convert.ToInt16(param.value);
                        break;
                    case "ScheduleTime":
                        // Spliced between quotes by GetSiteCheckLogString.
                        scheduleTime = GarraRex.Helper.ParseSearchDateTimeStrInDB(param.value);
                        break;
                    case "PageSize":
                        // With no PageSize and a page other than 0, every row is marked deleted.
                        filterpage = System.Convert.ToInt16(param.value);
                        break;

                    default:
                        break;
                }
            }

            {
                try
                {                 
                    // Filter 2 runs its create, insert and update statements inside this call.
                    sql = GetSiteCheckLogString(filter, scheduleTime, cn);
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql.ToString(), cn))
                    {
                        adapter.TableMappings.Add("Table", "temp");
                        adapter.Fill(ds);
                    }
                    // Taken before paging, so it is the full number of rows.
                    count = ds.Tables[0].Rows.Count;
                    if(page != 0)
                    {
                        for(int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Example: PageNum 1 with PageSize 50 keeps indexes 0 through 49.
                            if(i < ((page - 1) * filterpage) || i >= page * filterpage)
                            {
                                ds.Tables[0].Rows[i].Delete();
                            }
                        }
                    }
                }
                catch
                {
                }
                // Returned even after a swallowed error, possibly with no table inside.
                return ds;
            }
        }

        /// <summary>
        /// Returns the select text for a site check filter and, for filter 2 only, first runs
        /// statements of its own: create temp, copy the schedule's results into it, add a row for
        /// each checked site that has no result, and set empty DialTimes to 0, before returning a
        /// select over temp. The connection arrives as object so the same logic can run on SQL
        /// Server Compact or on SQL Server through SqlClient. A filterType outside 0 to 4 returns
        /// empty text.
        /// </summary>
        public static StringBuilder GetSiteCheckLogString(int filterType, string scheduleTime, object cn)
        {
            System.Data.SqlClient.SqlConnection sqlClientCn = null; 
            SqlCeConnection ceCn = null;

            // For filter 2 the connection must already be open, since ExecuteNonQuery does not
            // open it the way an adapter's Fill does.
            if (cn is SqlCeConnection)
                ceCn = (SqlCeConnection)cn;
            else if (cn is System.Data.SqlClient.SqlConnection)
                sqlClientCn = (System.Data.SqlClient.SqlConnection)cn;

            StringBuilder sql = new StringBuilder();
            SqlCeCommand cmd = null;
            System.Data.SqlClient.SqlCommand sqlCmd = null;

            // Filter 0 lists the distinct schedule times, newest first, with no other column.
            if (filterType == 0)
            {
                sql = new StringBuilder();
                sql.Append("SELECT distinct ");
                sql.Append("ScheduleTime");
                sql.Append(" From ");
                sql.Append("SiteCheckResult");
                sql.Append(" ORDER BY ");
                sql.Append("ScheduleTime");
                sql.Append(" DESC");
            }
            else if (filterType == 1)
            {
                // Filter 1: every result row stored for one schedule time.
                sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("CenterDateTime");
                sql.Append(",");
                sql.Append("Site_ID");
                sql.Append(",");
                sql.Append("DialResult");
                sql.Append(",");
                sql.Append("DialTimes");
                sql.Append(",");
                sql.Append("SiteCheckResult");
                sql.Append(".");
                sql.Append("Model");
                sql.Append(",");
                sql.Append("FirmwareVersion");
                sql.Append(" From ");
                sql.Append("SiteCheckResult");
                sql.Append(" where ");
                sql.Append("ScheduleTime");
                sql.Append(" = '");
                sql.Append(scheduleTime);
                sql.Append("'");
            }
            else if (filterType == 2)
            {
                // Filter 2 builds temp with NOT NULL defaults of '-' for Model and
                // FirmwareVersion, so sites added below with only a Site_ID show '-' in those
                // columns.
                sql.Append("CREATE TABLE temp(");
                sql.Append("CenterDateTime");
                sql.Append(" datetime NULL");
                sql.Append(",");
                sql.Append("Site_ID");
                // Site_ID, DialResult and DialTimes are bigint here, unlike the int IDs of the
                // site log temp table.
                sql.Append(" bigint NULL");
                sql.Append(",");
                sql.Append("DialResult");
                sql.Append(" bigint NULL");
                sql.Append(",");
                sql.Append("DialTimes");
                sql.Append(" bigint NULL");
                sql.Append(",");
                sql.Append("Model");
                sql.Append(" Nvarchar(20) Not NULL default '-'");
                sql.Append(",");
                sql.Append("FirmwareVersion");
                sql.Append(" Nvarchar(50) Not NULL default '-'");
                sql.Append(");");

                // Each statement runs on whichever connection type was passed in; the same branch
                // follows every statement below.
                if (ceCn != null)
                {
                    cmd = new SqlCeCommand(sql.ToString(), ceCn);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    sqlCmd = new System.Data.SqlClient.SqlCommand(sql.ToString(), sqlClientCn);
                    sqlCmd.ExecuteNonQuery();
                }

                // Copies the rows of the requested schedule from SiteCheckResult into temp.
                sql = new StringBuilder("Insert into temp (");
                sql.Append("CenterDateTime");
                sql.Append(",");
                sql.Append("Site_ID");
                sql.Append(",");
                sql.Append("DialResult");
                sql.Append(",");
                sql.Append("DialTimes");
                sql.Append(",");
                sql.Append("Model");
                sql.Append(",");
                sql.Append("FirmwareVersion");
                sql.Append(") select ");
                sql.Append("CenterDateTime");
                sql.Append(",");
                sql.Append("Site_ID");
                sql.Append(",");
                sql.Append("DialResult");
                sql.Append(",");
                sql.Append("DialTimes");
                sql.Append(",");
                sql.Append("SiteCheckResult");
                sql.Append(".");
                sql.Append("Model");
                sql.Append(",");
                sql.Append("FirmwareVersion");
                sql.Append(" From ");
                sql.Append("SiteCheckResult");
                sql.Append(" where ");
                sql.Append("ScheduleTime");
                sql.Append(" = '");
                sql.Append(scheduleTime);
                sql.Append(" '");
                if (ceCn != null)
                {
                    cmd = new SqlCeCommand(sql.ToString(), ceCn);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    sqlCmd = new System.Data.SqlClient.SqlCommand(sql.ToString(), sqlClientCn);
                    sqlCmd.ExecuteNonQuery();
                }
                // Adds a row holding only Site_ID for each site whose SiteCheck is 1 or NULL and
                // that has no row in temp yet; such rows keep NULL time and dial values.
                sql = new StringBuilder("Insert into temp (");
                sql.Append("Site_ID");
                sql.Append(") select ");
                sql.Append("Site_ID");
                sql.Append(" From ");
                sql.Append("OtherSiteSettings");
                sql.Append(" where (");
                sql.Append("SiteCheck");
                sql.Append(" =1 or ");
                sql.Append("SiteCheck");
                sql.Append(" is null)");
                // The not exists test reads temp as it stands after the copy above, so this insert
                // must follow it.
                sql.Append(" AND not exists ( SELECT ");
                sql.Append("Site_ID");
                sql.Append(" From temp");
                sql.Append(" WHERE ");
                sql.Append("OtherSiteSettings");
                sql.Append(".");
                sql.Append("Site_ID");
                sql.Append("= temp ");
                sql.Append(".");
                sql.Append("Site_ID");
                sql.Append(" )");
                if (ceCn != null)
                {
                    cmd = new SqlCeCommand(sql.ToString(), ceCn);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    sqlCmd = new System.Data.SqlClient.SqlCommand(sql.ToString(), sqlClientCn);
                    sqlCmd.ExecuteNonQuery();
                }

                // Sets DialTimes to 0 in SiteCheckResult itself where it is NULL or empty, so this
                // changes stored data and not only temp.
                sql = new StringBuilder("UPDATE ");
                sql.Append("SiteCheckResult");
                sql.Append(" SET ");
                sql.Append("DialTimes");
                sql.Append(" = 0 WHERE ");
                sql.Append("DialTimes");
                sql.Append(" IS NULL OR ");
                sql.Append("DialTimes");
                sql.Append(" = ''");
                if (ceCn != null)
                {
                    cmd = new SqlCeCommand(sql.ToString(), ceCn);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    sqlCmd = new System.Data.SqlClient.SqlCommand(sql.ToString(), sqlClientCn);
                    sqlCmd.ExecuteNonQuery();
                }

                sql = new StringBuilder();
                // DISTINCT shows rows equal in every column once; rows sort by DialResult
                // descending and then time descending, which puts the added rows, whose DialResult
                // is NULL, last.
                sql.Append("SELECT DISTINCT ");
                sql.Append("CenterDateTime");
                sql.Append(",");
                sql.Append("Site_ID");
                sql.Append(",");
                sql.Append("DialResult");
                sql.Append(",");
                sql.Append("DialTimes");
                sql.Append(",");
                sql.Append("Model");
                sql.Append(",");
                sql.Append("FirmwareVersion");
                sql.Append(" FROM temp ORDER BY ");
                sql.Append("DialResult");
                sql.Append(" DESC, ");
                sql.Append("CenterDateTime");
                sql.Append(" DESC");
            }
            else if (filterType == 3)
            {
                // Filter 3: the schedule's rows whose DialResult is 1.
                sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("CenterDateTime");
                sql.Append(",");
                sql.Append("Site_ID");
                sql.Append(",");
                sql.Append("DialResult");
                sql.Append(",");
                sql.Append("DialTimes");
                sql.Append(",");
                sql.Append("SiteCheckResult");
                sql.Append(".");
                sql.Append("Model");
                sql.Append(",");
                sql.Append("FirmwareVersion");
                sql.Append(" From ");
                sql.Append("SiteCheckResult");
                sql.Append(" where ");
                sql.Append("ScheduleTime");
                sql.Append(" = '");
                sql.Append(scheduleTime);
                sql.Append("' and ");
                sql.Append("DialResult");
                sql.Append(" = 1 ");
            }
            else if (filterType == 4)
            {
                // Filter 4: the schedule's rows whose DialResult is 2 or more.
                sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("CenterDateTime");
                sql.Append(",");
                sql.Append("Site_ID");
                sql.Append(",");
                sql.Append("DialResult");
                sql.Append(",");
                sql.Append("DialTimes");
                sql.Append(",");
                sql.Append("SiteCheckResult");
                sql.Append(".");
                sql.Append("Model");
                sql.Append(",");
                sql.Append("FirmwareVersion");
                sql.Append(" From ");
                sql.Append("SiteCheckResult");
                sql.Append(" where ");
                sql.Append("ScheduleTime");
                sql.Append(" = '");
                sql.Append(scheduleTime);
                sql.Append("' and ");
                sql.Append("DialResult");
                sql.Append(" >=2 ");
            }
            // For filters 0, 1, 3 and 4 nothing has run yet; the caller executes the returned
            // text.
            return sql;
        }

        public DataSet getSiteCheckList(ArrayList parameters, SqlCeConnection cn, ref int count, bool querycmd)
        {
            // Returns the OtherSiteSettings entries of sites that are not deleted and whose
            // SiteType is not 3, ordered by Site_ID, after bringing OtherSiteSettings in line with
            // Site. Filter 0 returns each Site_ID with its SiteCheck flag, any other filter with
            // the site's Deleted flag. Errors are swallowed, and count is set only when the fill
            // succeeds.
            DataSet ds = new DataSet("CMSDATASET");
            int filter = 0;
            foreach (GarraRex.CmsMsg.Parameter param in parameters)
            {
                switch (param.name)
                {
                    case "Filter":
                        // Convert.ToInt16 throws outside the Int16 range; that happens before the
                        // try and is not caught here.
                        filter = System.Convert.ToInt16(param.value);
                        break;
                    default:
                        break;
                }
            }

            {
                SqlCeDataAdapter adapter;

                try
                {
                    // Adds then removes settings rows so the list below reflects the current Site
                    // table.
                    AddSiteToOtherSiteSettingsList(cn);
                    DeletsiteToOtherSiteSettingsList(cn);
                    StringBuilder sql = new StringBuilder();
                    if (filter == 0)
                    {
                        // Filter 0 reads the SiteCheck flag for each listed site.
                        sql.Append("SELECT ");
                        sql.Append("Site");
                        sql.Append(".");
                        sql.Append("Site_ID");
                        sql.Append(" , ");
                        sql.Append("OtherSiteSettings");
                        sql.Append(".");
                        sql.Append("SiteCheck");
                        sql.Append(" FROM ");
                        sql.Append("OtherSiteSettings");
                        sql.Append(" , ");
                        sql.Append("Site");
                        sql.Append(" WHERE ");
                        sql.Append("Site");
                        sql.Append(".");
                        sql.Append("Site_ID");
                        sql.Append(" = ");
                        sql.Append("OtherSiteSettings");
                        sql.Append(".");
                        sql.Append("Site_ID");
                        sql.Append(" AND ");
                        sql.Append("Site");
                        sql.Append(".");
                        sql.Append("Deleted");
                        sql.Append(" !=1");
                        sql.Append(" AND ");
                        sql.Append("Site");
                        sql.Append(".");
                        sql.Append("SiteType");
                        sql.Append(" !=3");
                        sql.Append(" ORDER BY ");
                        sql.Append("OtherSiteSettings");
                        sql.Append(".");
                        sql.Append("Site_ID");
                        sql.Append(" ASC ");
                    }
                    else
                    {
                        // Any other filter returns the Deleted column instead; the where clause
                        // means it is never 1 in these rows.
                        sql.Append("SELECT ");
                        sql.Append("OtherSiteSettings");
                        sql.Append(".");
                        sql.Append("Site_ID");
                        sql.Append(" , ");
                        sql.Append("Site");
                        sql.Append(".");
                        sql.Append("Deleted");
                        sql.Append(" FROM ");
                        sql.Append("OtherSiteSettings");
                        sql.Append(" , ");
                        sql.Append("Site");
                        sql.Append(" WHERE ");
                        sql.Append("Site");
                        sql.Append(".");
                        sql.Append("Site_ID");
                        sql.Append(" = ");
                        sql.Append("OtherSiteSettings");
                        sql.Append(".");
                        sql.Append("Site_ID");
                        sql.Append(" AND ");
                        sql.Append("Site");
                        sql.Append(".");
                        sql.Append("Deleted");
                        sql.Append(" !=1");
                        sql.Append(" AND ");
                        sql.Append("Site");
                        sql.Append(".");
                        sql.Append("SiteType");
                        sql.Append(" !=3");
                        sql.Append(" ORDER BY ");
                        sql.Append("OtherSiteSettings");
                        sql.Append(".");
                        sql.Append("Site_ID");
                        sql.Append(" ASC ");
                    }

                    string sqlstr = sql.ToString();
                    adapter = new SqlCeDataAdapter(sqlstr, cn);
                    // The result table is named OtherSiteSettings by the mapping.
                    adapter.TableMappings.Add("Table", "OtherSiteSettings");
                    adapter.Fill(ds);
                    // Number of settings rows returned; there is no paging here.
                    count = ds.Tables[0].Rows.Count;
                }
                catch
                {
                }
                // Returned even after a swallowed error.
                return ds;
            }
        }

        /// <summary>
        /// Removes from OtherSiteSettings the entry of every site marked deleted, one DELETE per
        /// site; errors are not caught here and reach the caller's try.
        /// </summary>
        private void DeletsiteToOtherSiteSettingsList(SqlCeConnection cn)
        {
            DataSet ds = new DataSet("CMSDATASET");
            // Selects only deleted sites that still have a settings row, so a second run finds
            // nothing to delete.
            string sqlstr = "SELECT Site_ID FROM Site WHERE Deleted = 1 ";
            sqlstr += "and exists (select Site_ID from OtherSiteSettings";
            sqlstr += " WHERE OtherSiteSettings.Site_ID = Site.Site_ID)";

            SqlCeDataAdapter adapter = new SqlCeDataAdapter(sqlstr, cn);
            adapter.TableMappings.Add("Table", "Site");
            ds = new DataSet();
            adapter.Fill(ds);

            string Site_ID = String.Empty;

            if ((ds.Tables.Count > 0) && (ds.Tables["Site"].Rows.Count > 0))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    foreach (DataColumn col in ds.Tables["Site"].Columns)
                    {
                        switch (col.ColumnName)
                        {
                            case "Site_ID":
                                // Rows whose Site_ID is NULL or empty text are skipped.
                                if (ds.Tables["Site"].Rows[i]["Site_ID"]
                                    != System.DBNull.Value)
                                {
                                    Site_ID = ds.Tables["Site"].Rows[i]["Site_ID"].ToString().Trim();
                                    if (Site_ID != String.Empty)
                                    {
                                        sqlstr = "DELETE FROM ";
                                        sqlstr += "OtherSiteSettings";
                                        sqlstr += " WHERE ";
                                        sqlstr += "OtherSiteSettings";
                                        sqlstr += ".";
                                        sqlstr += "Site_ID";
                                        sqlstr += " = ";
                                        // Site_ID is spliced without quotes, as read from the Site
                                        // table.
                                        sqlstr += Site_ID;
                                        SqlCeCommand cmd = new SqlCeCommand(sqlstr, cn);
                                        cmd.ExecuteNonQuery();
                                        // Each command is disposed right after it runs, inside the
                                        // loop.
                                        cmd.Dispose();
                                        cmd = null;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an OtherSiteSettings row for each site that is not deleted and has none yet, with
        /// NetworkType 0 and SiteCheck 1, or SiteCheck 0 for sites whose type is sureREC. Errors
        /// are not caught here.
        /// </summary>
        private void AddSiteToOtherSiteSettingsList(SqlCeConnection cn)
        {
            DataSet ds = new DataSet("CMSDATASET");
            // SiteType is read as well because it decides the initial SiteCheck value.
            string sqlstr = "SELECT Site_ID,SiteType FROM Site WHERE Deleted = 0 ";
            sqlstr += "and not exists (select Site_ID from OtherSiteSettings";
            sqlstr += " WHERE OtherSiteSettings.Site_ID = Site.Site_ID)";

            SqlCeDataAdapter adapter = new SqlCeDataAdapter(sqlstr, cn);
            adapter.TableMappings.Add("Table", "Site");
            ds = new DataSet();
            adapter.Fill(ds);

            String Site_ID = String.Empty;

            if ((ds.Tables.Count > 0) && (ds.Tables["Site"].Rows.Count > 0))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    foreach (DataColumn col in ds.Tables["Site"].Columns)
                    {
                        switch (col.ColumnName)
                        {
                            case "Site_ID":
                                if (ds.Tables["Site"].Rows[i]["Site_ID"]
                                    != System.DBNull.Value)
                                {
                                    Site_ID = ds.Tables["Site"].Rows[i]["Site_ID"].ToString().Trim();
                                    if (Site_ID != String.Empty)
                                    {
                                        sqlstr = "INSERT INTO ";
                                        sqlstr += "OtherSiteSettings";
                                        sqlstr += "(";
                                        sqlstr += "Site_ID";
                                        sqlstr += ",";
                                        sqlstr += "SiteCheck";
                                        sqlstr += ",";
                                        sqlstr += "NetworkType";
                                        sqlstr += ") Values (";
                                        sqlstr += Site_ID;
                                        // The SiteType text is parsed as an integer and cast to
                                        // the enum; a NULL or non-numeric value throws.
                                        GarraRex.Objects.SiteType siteType = (GarraRex.Objects.SiteType)System.Convert.ToInt32(ds.Tables["Site"].Rows[i]["SiteType"].ToString().Trim());
                                        // Every type other than sureREC starts with SiteCheck 1,
                                        // so filter 2 of the site check lists it.
                                        if (siteType != GarraRex.Objects.SiteType.sureREC)
                                        {
                                            sqlstr += ",1,0)";
                                        }
                                        else
                                        {
                                            sqlstr += ",0,0)";
                                        }
                                        SqlCeCommand cmd = new SqlCeCommand(sqlstr, cn);
                                        cmd.ExecuteNonQuery();
                                        cmd.Dispose();
                                        cmd = null;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the cached site whose ID equals id as integers, so the padded 00000042 matches 42,
        /// and returns its name; an empty id gives the empty string and an unknown one the text no
        /// name site. GetSite must have run first, and a non-numeric id throws.
        /// </summary>
        private string changeSiteIDtoName(string id)
        {
            if (id.Equals(System.String.Empty))
            {
                return "";

            }
            // Linear search over the cache, repeated for every report row.
            for (int i = 0; i < m_siteObjArray.Length; i++)
            {
                if (System.Convert.ToInt32(m_siteObjArray[i].SiteID) == System.Convert.ToInt32(id))
                {
                    return m_siteObjArray[i].Name;
                }
            }
            // Fallback text for an ID not in the cache, such as a site added after GetSite loaded
            // it.
            return "no name site";
        }

        /// <summary>
        /// Returns the name of the cached user whose ID equals id as integers; an id that IsInteger
        /// rejects, or one not found, gives the empty string.
        /// </summary>
        private string changeUserIDtoName(string id)
        {

            if (GarraRex.Helper.IsInteger(id))
            {
                // Loops over the cache, so GetUserInfo must have left a non-null array.
                for (int i = 0; i < m_userObjArray.Length; i++)
                {
                    if (System.Convert.ToInt32(m_userObjArray[i].user_id) == System.Convert.ToInt32(id))
                    {
                        return m_userObjArray[i].user_name;
                    }
                }
            }
            return "";


        }

        ///<summary>
        ///Transform to SiteLog Report DataSet
        ///</summary>
        private CMSDS TransformSiteLogDataSet(ReportType rtype, DataSet tempds)
        {
            // Copies each row of the first table of tempds into a new SiteLog row of a fresh
            // CMSDS, turning times into text, IDs into names through the caches and codes into
            // text through the helper, for each source column that exists. Columns absent from the
            // source leave the target unset, except Client_ID, which becomes 0.
            CMSDS res = new CMSDS();
            // rtype.ToString() gives the enum member name, SiteLog here, used to rename the source
            // table so it can be found by that name whatever mapping the query used.
            String tableName = rtype.ToString();

            // Renames only the first table; tempds is changed by this call.
            tempds.Tables[0].TableName = tableName;

            CMSDS.SiteLogDataTable siteLog = (CMSDS.SiteLogDataTable)res.Tables["SiteLog"];

            if (siteLog.Columns.Contains("CenterDateTime"))
            {
                // The target date columns are switched to string before any row is added, so they
                // can hold formatted text; a column's type can only be changed while the table is
                // empty.
                siteLog.Columns[siteLog.Columns.IndexOf("CenterDateTime")].DataType = System.Type.GetType("System.String");
            }

            if (siteLog.Columns.Contains("SiteDateTime"))
            {
                siteLog.Columns[siteLog.Columns.IndexOf("SiteDateTime")].DataType = System.Type.GetType("System.String");
            }


            for (int j = 0; j < tempds.Tables[tableName].Rows.Count; j++)
            {
                CMSDS.SiteLogRow newLog = (CMSDS.SiteLogRow)siteLog.NewRow();
               
                DataRow row = tempds.Tables[tableName].Rows[j];



                // Client_ID is copied when present with empty text replaced by 0, and set to 0
                // when the source has no such column.
                if (tempds.Tables[tableName].Columns.Contains("Client_ID"))
                {
                    newLog["Client_ID"] = row["Client_ID"];

                    if (row["Client_ID"].ToString().Equals(String.Empty))
                    {
                        newLog["Client_ID"] = "0";
                    }
                }
                else
                {
                    newLog["Client_ID"] = "0";

                }



                if (tempds.Tables[tableName].Columns.Contains("CenterDateTime"))
                {


                    // A NULL time reads as empty text and is stored as empty; otherwise the cell
                    // must hold a DateTime for the cast.
                    if (row["CenterDateTime"].ToString().Equals(System.String.Empty))
                    {
                        newLog["CenterDateTime"] = "";
                    }
                    else
                    {
                        // Written year first with the invariant culture.
                        newLog["CenterDateTime"] = ((DateTime)row["CenterDateTime"]).ToString(DATETIME_FORMAT_FROM_DATABASE, m_cultureInfo);
                    }

                }

                if (tempds.Tables[tableName].Columns.Contains("SiteDateTime"))
                {

                    if (row["SiteDateTime"].ToString().Equals(System.String.Empty))
                    {
                        newLog["SiteDateTime"] = "";
                    }
                    else
                    {
                        newLog["SiteDateTime"] = ((DateTime)row["SiteDateTime"]).ToString(DATETIME_FORMAT_FROM_DATABASE, m_cultureInfo);
                    }

                }

                if (tempds.Tables[tableName].Columns.Contains("Site_ID"))
                {

                    // Site_ID becomes the site name in the Site column; the numeric ID is not kept
                    // in the report row.
                    newLog["Site"] = changeSiteIDtoName(row["Site_ID"].ToString());
                }


                if (tempds.Tables[tableName].Columns.Contains("User_ID"))
                {
                    // An unknown or NULL User_ID gives an empty user name.
                    newLog["User"] = changeUserIDtoName(row["User_ID"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("Operation"))
                {
                    newLog["Operation_"] = GarraRex.Helper.ParseOperationCode(row["Operation"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("Status"))
                {
                    // Status is decoded with ParseStatusCode here, while the user and system
                    // transforms use ParseConnectionStateCode.
                    newLog["Status_"] = GarraRex.Helper.ParseStatusCode(row["Status"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("connectionType"))
                {
                    newLog["Type_"] = GarraRex.Helper.ParseConnectionTypeCode(row["connectionType"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("EventStatus"))
                {
                    newLog["EventStatus_"] = GarraRex.Helper.ParseEventStatus(row["EventStatus"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("EventType"))
                {
                    newLog["EventType_"] = GarraRex.Helper.ParseEventType(row["EventType"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("Source_ID"))
                {
                    if (GarraRex.Helper.IsInteger(row["Source_ID"].ToString()))
                    {
                        // Source_ID is shown one higher than stored, so a stored 0 appears as 1
                        // and a stored 3 as 4.
                        newLog["Source_ID"] = System.Convert.ToInt32(row["Source_ID"]) + 1;
                    }
                }
                if (tempds.Tables[tableName].Columns.Contains("UserOp"))
                {
                    newLog["UserOperation_"] = GarraRex.Helper.ParseUserOperationiCode(row["UserOp"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("SoftwareOp"))
                {
                    newLog["SoftwareOperation_"] = GarraRex.Helper.ParseSoftwareOperationCode(row["SoftwareOp"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("ErrorCode"))
                {
                    // Only the site log transform turns ErrorCode into a message.
                    newLog["ErrorMsg_"] = GarraRex.Helper.ParseErrorLogCode(row["ErrorCode"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("Remarks"))
                {
                    // Remarks is copied as is, including NULL.
                    newLog["Remarks"] = row["Remarks"];
                }

                // NewRow only creates the row; Rows.Add attaches it to the table.
                siteLog.Rows.Add(newLog);
            }

            return res;
        }

        ///<summary>
        ///Transform to UserLog Report DataSet
        ///</summary>
        private CMSDS TransformUserLogDataSet(ReportType rtype, DataSet tempds)
        {
            // Same steps as the site log transform into the UserLog table, with dates written day
            // first and no ErrorCode column.
            CMSDS res = new CMSDS();

            String tableName = rtype.ToString();

            // Renames the first table so the loop can look it up by the name UserLog.
            tempds.Tables[0].TableName = tableName;

            CMSDS.UserLogDataTable userLog = (CMSDS.UserLogDataTable)res.Tables["UserLog"];

            if (userLog.Columns.Contains("CenterDateTime"))
            {
                // Set to string before rows are added, while the table is still empty.
                userLog.Columns[userLog.Columns.IndexOf("CenterDateTime")].DataType = System.Type.GetType("System.String");
            }

            if (userLog.Columns.Contains("SiteDateTime"))
            {
                userLog.Columns[userLog.Columns.IndexOf("SiteDateTime")].DataType = System.Type.GetType("System.String");
            }
            for (int j = 0; j < tempds.Tables[tableName].Rows.Count; j++)
            {
                CMSDS.UserLogRow newLog = (CMSDS.UserLogRow)userLog.NewRow();

                DataRow row = tempds.Tables[tableName].Rows[j];

                // Client_ID defaults to 0 when absent or empty.
                if (tempds.Tables[tableName].Columns.Contains("Client_ID"))
                {
                    newLog["Client_ID"] = row["Client_ID"];

                    if (row["Client_ID"].ToString().Equals(String.Empty))
                    {
                        newLog["Client_ID"] = "0";
                    }
                }
                else
                {
                    newLog["Client_ID"] = "0";

                }



                if (tempds.Tables[tableName].Columns.Contains("CenterDateTime"))
                {

                    if (row["CenterDateTime"].ToString().Equals(System.String.Empty))
                    {
                        newLog["CenterDateTime"] = "";
                    }
                    else
                    {
                        // Day-first pattern, unlike the year-first DATETIME_FORMAT_FROM_DATABASE
                        // used for site logs.
                        newLog["CenterDateTime"] = ((DateTime)row["CenterDateTime"]).ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo);
                        
                    }

                }

                if (tempds.Tables[tableName].Columns.Contains("SiteDateTime"))
                {

                    if (row["SiteDateTime"].ToString().Equals(System.String.Empty))
                    {
                        newLog["SiteDateTime"] = "";
                    }
                    else
                    {
                        newLog["SiteDateTime"] = ((DateTime)row["SiteDateTime"]).ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo);
                    }

                }

                if (tempds.Tables[tableName].Columns.Contains("Site_ID"))
                {

                    newLog["Site"] = changeSiteIDtoName(row["Site_ID"].ToString());
                }


                if (tempds.Tables[tableName].Columns.Contains("User_ID"))
                {
                    //userlog reply
                    newLog["User"] = changeUserIDtoName(row["User_ID"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("Operation"))
                {
                    // User operations are decoded with ParseOperationCode.
                    newLog["Operation_"] = GarraRex.Helper.ParseOperationCode(row["Operation"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("Status"))
                {
                    // Status is decoded with ParseConnectionStateCode.
                    newLog["Status_"] = GarraRex.Helper.ParseConnectionStateCode(row["Status"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("connectionType"))
                {
                    newLog["Type_"] = GarraRex.Helper.ParseConnectionTypeCode(row["connectionType"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("EventStatus"))
                {
                    newLog["EventStatus_"] = GarraRex.Helper.ParseEventStatus(row["EventStatus"].ToString());
                }


                if (tempds.Tables[tableName].Columns.Contains("EventType"))
                {
                    newLog["EventType_"] = GarraRex.Helper.ParseEventType(row["EventType"].ToString());
                }


                if (tempds.Tables[tableName].Columns.Contains("Source_ID"))
                {
                    if (GarraRex.Helper.IsInteger(row["Source_ID"].ToString()))
                    {
                        // Shown one higher than stored, as in the site log transform.
                        newLog["Source_ID"] = System.Convert.ToInt32(row["Source_ID"]) + 1;
                    }
                }
                if (tempds.Tables[tableName].Columns.Contains("UserOp"))
                {
                    newLog["UserOperation_"] = GarraRex.Helper.ParseUserOperationiCode(row["UserOp"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("SoftwareOp"))
                {
                    newLog["SoftwareOperation_"] = GarraRex.Helper.ParseSoftwareOperationCode(row["SoftwareOp"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("Remarks"))
                {
                    // Reads the cell through the table again rather than through row; both refer
                    // to the same source row.
                    newLog["Remarks"] = tempds.Tables[tableName].Rows[j]["Remarks"];
                }

                userLog.Rows.Add(newLog);
            }

            return res;
        }

        ///<summary>
        ///Transform to SysLog Report DataSet
        ///</summary>
        private CMSDS TransformSysLogDataSet(ReportType rtype, DataSet tempds)
        {

            // Same steps into the SysLog table; Operation is decoded with
            // ParseConnectionOperationCode, and Client_ID is left unset when the source has no
            // such column, unlike the other two transforms.
            CMSDS res = new CMSDS();

            String tableName = rtype.ToString();

            // Renames the first table; if the procedure returned no table this indexing throws to
            // GetLogFile.
            tempds.Tables[0].TableName = tableName;

            CMSDS.SysLogDataTable sysLog = (CMSDS.SysLogDataTable)res.Tables["SysLog"];

            if (sysLog.Columns.Contains("CenterDateTime"))
            {
                // Changed while the table is empty, before the loop adds rows.
                sysLog.Columns[sysLog.Columns.IndexOf("CenterDateTime")].DataType = System.Type.GetType("System.String");
            }

            if (sysLog.Columns.Contains("SiteDateTime"))
            {
                sysLog.Columns[sysLog.Columns.IndexOf("SiteDateTime")].DataType = System.Type.GetType("System.String");
            }
            for (int j = 0; j < tempds.Tables[tableName].Rows.Count; j++)
            {
                CMSDS.SysLogRow newLog = (CMSDS.SysLogRow)sysLog.NewRow();
                DataRow row = tempds.Tables[tableName].Rows[j];

                if (tempds.Tables[tableName].Columns.Contains("Client_ID"))
                {
                    newLog["Client_ID"] = row["Client_ID"];

                    // Empty Client_ID text becomes 0.
                    if (row["Client_ID"].ToString().Equals(String.Empty))
                    {
                        newLog["Client_ID"] = "0";
                    }

                }


                if (tempds.Tables[tableName].Columns.Contains("CenterDateTime"))
                {

                    if (row["CenterDateTime"].ToString().Equals(System.String.Empty))
                    {
                        newLog["CenterDateTime"] = "";
                    }
                    else
                    {
                        // Day-first text, as in the user log transform.
                        newLog["CenterDateTime"] = ((DateTime)row["CenterDateTime"]).ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo);
                    }

                }

                if (tempds.Tables[tableName].Columns.Contains("SiteDateTime"))
                {

                    if (row["SiteDateTime"].ToString().Equals(System.String.Empty))
                    {
                        newLog["SiteDateTime"] = "";
                    }
                    else
                    {
                        newLog["SiteDateTime"] = ((DateTime)row["SiteDateTime"]).ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo);
                    }

                }

                if (tempds.Tables[tableName].Columns.Contains("Site_ID"))
                {

                    newLog["Site"] = changeSiteIDtoName(row["Site_ID"].ToString());
                }


                if (tempds.Tables[tableName].Columns.Contains("User_ID"))
                {
                    //syslog reply
                    newLog["User"] = changeUserIDtoName(row["User_ID"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("Operation"))
                {
                    // Operation codes of the system log use the connection operation decoder.
                    newLog["Operation_"] = GarraRex.Helper.ParseConnectionOperationCode(row["Operation"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("Status"))
                {
                    // Status is decoded as a connection state.
                    newLog["Status_"] = GarraRex.Helper.ParseConnectionStateCode(row["Status"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("connectionType"))
                {
                    newLog["Type_"] = GarraRex.Helper.ParseConnectionTypeCode(row["connectionType"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("EventStatus"))
                {
                    newLog["EventStatus_"] = GarraRex.Helper.ParseEventStatus(row["EventStatus"].ToString());
                }


                if (tempds.Tables[tableName].Columns.Contains("EventType"))
                {
                    newLog["EventType_"] = GarraRex.Helper.ParseEventType(row["EventType"].ToString());
                }


                if (tempds.Tables[tableName].Columns.Contains("Source_ID"))
                {
                    if (GarraRex.Helper.IsInteger(row["Source_ID"].ToString()))
                    {
                        // Shown one higher than stored.
                        newLog["Source_ID"] = System.Convert.ToInt32(row["Source_ID"]) + 1;
                    }
                }
                if (tempds.Tables[tableName].Columns.Contains("UserOp"))
                {
                    newLog["UserOperation_"] = GarraRex.Helper.ParseUserOperationiCode(row["UserOp"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("SoftwareOp"))
                {
                    newLog["SoftwareOperation_"] = GarraRex.Helper.ParseSoftwareOperationCode(row["SoftwareOp"].ToString());
                }

                // Attaches the filled row to the SysLog table.
                sysLog.Rows.Add(newLog);
            }
            return res;
        }

        //define Site Check log Report
        private CMSDS TransformSiteCheckLogDataSet(ReportType rtype, DataSet tempds)
        {

            // Builds SiteCheckLog rows from the formatted time, the site name, the decoded
            // DialResult and DialTimes as text; other source columns such as Model and
            // FirmwareVersion are not copied.
            CMSDS res = new CMSDS();

            String tableName = rtype.ToString();

            // Renames the first table so it is found as SiteCheckLog.
            tempds.Tables[0].TableName = tableName;

            CMSDS.SiteCheckLogDataTable siteCheckLog = (CMSDS.SiteCheckLogDataTable)res.Tables["SiteCheckLog"];

            if (siteCheckLog.Columns.Contains("CenterDateTime"))
            {
                // Only CenterDateTime is changed to string; this table has no SiteDateTime
                // handling.
                siteCheckLog.Columns[siteCheckLog.Columns.IndexOf("CenterDateTime")].DataType = System.Type.GetType("System.String");
            }

            for (int j = 0; j < tempds.Tables[tableName].Rows.Count; j++)
            {
                CMSDS.SiteCheckLogRow newLog = (CMSDS.SiteCheckLogRow)siteCheckLog.NewRow();
                DataRow row = tempds.Tables[tableName].Rows[j];

                if (tempds.Tables[tableName].Columns.Contains("CenterDateTime"))
                {

                    // Rows added by filter 2 for sites with no result have NULL times and come out
                    // with an empty time.
                    if (row["CenterDateTime"].ToString().Equals(System.String.Empty))
                    {
                        newLog["CenterDateTime"] = "";
                    }
                    else
                    {
                        newLog["CenterDateTime"] = ((DateTime)row["CenterDateTime"]).ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo);
                    }

                }
                if (tempds.Tables[tableName].Columns.Contains("Site_ID"))
                {

                    // An ID not in the cache gives the text no name site.
                    newLog["Site"] = changeSiteIDtoName(row["Site_ID"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("DialResult"))
                {
                    // The helper turns the numeric result into text.
                    newLog["DialResult"] = GarraRex.Helper.ParseSiteCheckResultCode(row["DialResult"].ToString());
                }

                if (tempds.Tables[tableName].Columns.Contains("DialTimes"))
                {
                    // NULL DialTimes becomes empty text.
                    newLog["DialTimes"] = row["DialTimes"].ToString();
                }

                // Adds the row to the SiteCheckLog table of res.
                siteCheckLog.Rows.Add(newLog);
            }            

            return res;
        }

        private void GenerateReport(ReportType rtype, int filter, CMSDS ds, string exportFileName, string ext)
        {
        }

        /// <summary>
        /// Returns PeoCountLog rows in the time range with site and user names, limited by customer
        /// or by site and camera, then drops rows for cameras the login group may not see, adds a
        /// CamName column, rewrites the times as text, sorts by the requested order and keeps the
        /// first 5000. Rows with no serial number are kept whatever the filters. Any error leaves
        /// the tables with no rows instead of throwing.
        /// </summary>
        public DataSet GetPeopleCountingLog(ArrayList parameters, SqlCeConnection cn)
        {
            DataSet ds = new DataSet();
            try
            {
                string site_id = string.Empty;
                string cust_id = string.Empty;
                string cam_id = string.Empty;
                string createTimeStart = string.Empty;
                string createTimeEnd = string.Empty;
                string sortRecord = string.Empty;
                string location_Id = string.Empty;

                // Parameters are matched by exact name; a later duplicate overwrites an earlier
                // one.
                for (int i = 0; i < parameters.Count; i++)
                {
                    GarraRex.CmsMsg.Parameter param = (GarraRex.CmsMsg.Parameter)parameters[i];
                    if (param.name == "Site_ID")
                    {
                        site_id = param.value;
                    }
                    else if (param.name == "CamID")
                    {
                        cam_id = param.value;
                    }
                    else if (param.name == "Customer_ID")
                    {
                        cust_id = param.value;
                    }
                    else if (param.name == "StartDateTime")
                    {
                        // Both bounds come from the helper and are spliced between quotes below.
                        createTimeStart = GarraRex.Helper.ParseSearchDateTimeStrInDB(param.value);
                    }
                    else if (param.name == "EndDateTime")
                    {
                        createTimeEnd = GarraRex.Helper.ParseSearchDateTimeStrInDB(param.value);
                    }
                    else if (param.name == "SortOrder")
                    {
                        // SortOrder goes straight to DataView.Sort, so it must use that syntax,
                        // for example CenterDateTime DESC; empty text keeps the query order.
                        sortRecord = param.value;
                    }
                    else if (param.name == "CurrentLoginGroup")
                    {
                        // The login group decides which cameras' rows are kept; it is converted to
                        // an integer when spliced, so without it Convert.ToInt32 throws and the
                        // catch returns no rows.
                        location_Id = param.value;
                    }

                }

                string queryStr = "SELECT ";
                queryStr += "CenterDateTime,";
                queryStr += "CamID,";
                // Site and user names are returned under the aliases SiteName and UserName; only
                // Remarks is qualified with its table.
                queryStr += "Name AS SiteName,";
                queryStr += "Site_ID,";
                queryStr += "User_Name AS UserName,";
                queryStr += "Status,";
                queryStr += "SiteDateTime,";
                queryStr += "PeoCountLog.";
                queryStr += "Remarks";
                queryStr += " FROM PeoCountLog LEFT JOIN ";
                // LEFT JOINs keep log rows that match no site, user or customer, with NULL names;
                // sites are matched by Site.Serial_Num against PeoCountLog.SerialNo rather than by
                // an ID.
                queryStr += "Site ON ";
                queryStr += "Site.Serial_Num=";
                queryStr += "PeoCountLog.SerialNo";
                queryStr += " LEFT JOIN ";
                queryStr += "UserInfo ON ";
                queryStr += "UserInfo.User_ID=";
                queryStr += "PeoCountLog.User_ID";
                queryStr += " LEFT JOIN ";
                queryStr += "Customer ON ";
                queryStr += "Customer.Customer_ID=";
                queryStr += "Site.Customer_ID";

                // Both bounds are inclusive here, unlike the strict bounds of the site and user
                // log queries.
                queryStr += " WHERE (CenterDateTime>= '" + createTimeStart;
                queryStr += "' AND CenterDateTime<= '" + createTimeEnd + "')";
                // The group opened here holds the rows without a serial number, and the branch
                // below that applies adds its own condition with OR.
                if (cust_id != string.Empty || site_id != string.Empty || cam_id != string.Empty)
                {
                    queryStr += " AND (";
                    queryStr += "(SerialNo IS NULL OR SerialNo ='')";
                    
                }
                // rows from the client connection have no serial number and are always included
                if (cust_id != string.Empty)
                {
                    // A customer condition takes priority over site and camera when both are
                    // given.
                    queryStr += " OR ( ";
                    queryStr += "(SerialNo IS NOT NULL AND SerialNo <>'')";
                    // Converted to Int32 before splicing, so a non-numeric Customer_ID throws and
                    // the catch returns no rows.
                    queryStr += " AND Customer.Customer_ID=" + System.Convert.ToInt32(cust_id);
                    queryStr += ")";

                    queryStr += ")";
                }
                else if (site_id != string.Empty && cam_id != string.Empty)
                {
                    // Site and camera together match one camera of one site.
                    queryStr += " OR ( ";
                    queryStr += "(SerialNo IS NOT NULL AND SerialNo <>'')";
                    queryStr += " AND Site.Site_ID=" + System.Convert.ToInt32(site_id);
                    queryStr += " AND PeoCountLog.CamID=" + System.Convert.ToInt32(cam_id) + ")";

                    queryStr += ")";
                }
                else if (site_id != string.Empty && cam_id == string.Empty)
                {
                    // Site alone matches all of its cameras.
                    queryStr += " OR ( ";
                    queryStr += "(SerialNo IS NOT NULL AND SerialNo <>'')";
                    queryStr += " AND Site.Site_ID=" + System.Convert.ToInt32(site_id) + ")";

                    queryStr += ")";
                }


                queryStr += "Order by CenterDateTime DESC ";
                // The adapter is held in a variable named cmd and is replaced below by a second
                // adapter on the same connection.
                SqlCeDataAdapter cmd = new SqlCeDataAdapter(queryStr, cn);
                cmd.TableMappings.Add("Table", "PeoCountLog");
                cmd.Fill(ds);

                // filter the count data per the user permission
                DataSet dsLocation = new DataSet();

                // Lists the distinct site and camera pairs granted to the login group in
                // CameraAccess_Ctrl.
                string queryStrLocation = "SELECT distinct  CameraAccess_Ctrl.Cam_ID";
                queryStrLocation += ",  Site.Site_ID";
                queryStrLocation += " From CameraAccess_Ctrl,Site";
                queryStrLocation += " WHERE Group_ID = " + System.Convert.ToInt32(location_Id);
                queryStrLocation += " AND cameraaccess_Ctrl.site_iD = site.site_id";
                cmd = new SqlCeDataAdapter(queryStrLocation, cn);
                cmd.TableMappings.Add("Table", "PeoCountLog");
                cmd.Fill(dsLocation);

                {
                    // Walks the rows backwards; rows are only marked deleted here and removed by
                    // AcceptChanges after the loop.
                    for(int m = ds.Tables[0].Rows.Count-1;m>=0; m--)
                    {
                        string siteID = ds.Tables[0].Rows[m]["Site_ID"].ToString();
                        string camID = ds.Tables[0].Rows[m]["CamID"].ToString();

                        // With no granted pairs, every row that has a site is dropped, while rows
                        // without a site stay.
                        if (siteID != string.Empty && dsLocation.Tables[0].Rows.Count == 0)
                        {
                            //delete the redundent records
                            ds.Tables[0].Rows[m].Delete();
                            continue;
                        }


                        // A row is kept when its site and camera equal any granted pair and
                        // dropped only after the last pair fails. Example: granted pairs (5,0) and
                        // (5,1) keep site 5 camera 1 at k = 1 and drop site 5 camera 2 at k = 1.
                        for (int k = 0; k < dsLocation.Tables[0].Rows.Count; k++)
                        {
                            string compareSiteID = dsLocation.Tables[0].Rows[k]["Site_ID"].ToString();
                            string compareCamID = dsLocation.Tables[0].Rows[k]["Cam_ID"].ToString();

                            //empty siteid will be record for the client connection
                            if (siteID == string.Empty || (siteID == compareSiteID && camID == compareCamID))
                            {

                                break;
                            }
                            else if (k == dsLocation.Tables[0].Rows.Count - 1)
                            {
                                //delete the redundent records
                                ds.Tables[0].Rows[m].Delete();
                                break;
                            }
                        }
                    }
                }
                // Removes the marked rows so the loops below see only kept rows and indexes line
                // up.
                ds.Tables[0].AcceptChanges();


                // write the name of the camera
                GarraRex.Objects.CameraNameList[] CLt = GetCameraNameList(cn);


                // CamName starts NULL and is set only when a camera name is found.
                ds.Tables[0].Columns.Add("CamName", typeof(string));
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // -1 marks an absent CamID or Site_ID; such rows get no camera name.
                    int id = -1;
                    int siteID = -1;

                    for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    {
                        if (ds.Tables[0].Columns[j].ColumnName == "CamID")
                        {
                            if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i][j].ToString()))
                            {
                                id = Convert.ToInt32(ds.Tables[0].Rows[i][j].ToString());
                            }
                        }
                        else if (ds.Tables[0].Columns[j].ColumnName == "Site_ID")
                        {
                            if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i][j].ToString()))
                            {
                                siteID = Convert.ToInt32(ds.Tables[0].Rows[i][j].ToString());
                            }
                        }
                        else if (ds.Tables[0].Columns[j].ColumnName == "CenterDateTime")
                        {
                            // CenterDateTime is parsed from its current text and rewritten in the
                            // DATETIME_FORMAT_FROM_DATABASE pattern.
                            ds.Tables[0].Rows[i][j] = GarraRex.Helper.ParseDateTimeByDBFormat(ds.Tables[0].Rows[i][j].ToString()).ToString(DATETIME_FORMAT_FROM_DATABASE, m_cultureInfo);
                        }
                        else if (ds.Tables[0].Columns[j].ColumnName == "SiteDateTime")
                        {
                            // SiteDateTime is rewritten only when it holds a value.
                            if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i][j].ToString()))
                            {
                                ds.Tables[0].Rows[i][j] = GarraRex.Helper.ParseDateTimeByDBFormat(ds.Tables[0].Rows[i][j].ToString()).ToString(DATETIME_FORMAT_FROM_DATABASE, m_cultureInfo);
                            }
                        }

                    }

                    if (id >= 0 && siteID >= 0)
                    {
                        for (int k = 0; k < CLt.Length; k++)
                        {
                            // Finds the camera list of the row's site and uses CamID as an index
                            // into it, so CamID 3 takes the name from column Camera3; a CamID at
                            // or beyond the list length leaves CamName unset.
                            if (Convert.ToInt32(CLt[k].siteID) == siteID && CLt[k].cameraNameList.Length > id)
                            {
                                ds.Tables[0].Rows[i]["CamName"] = CLt[k].cameraNameList[id].ToString();
                                break;
                            }
                        }
                    }
                }

                //sort by the requested order

                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];

                    DataView dv = dt.DefaultView;

                    // Applying the sort to the default view does not reorder the table itself.
                    dv.Sort = sortRecord;

                    // ToTable copies the view in its sorted order into a new table, which replaces
                    // the first table.
                    dt = dv.ToTable();

                    ds.Tables.RemoveAt(0);
                    ds.Tables.Add(dt);
                }

                // keep at most 5000 records
                if (ds.Tables[0].Rows.Count > 5000)
                {
                    // Example: with 5200 rows, indexes 5000 to 5199 are marked and then removed by
                    // AcceptChanges, leaving 5000.
                    for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
                    {
                        if (i >= 5000)
                        {
                            ds.Tables[0].Rows[i].Delete();
                        }
                    }
                }
                // Removes the rows marked above; when nothing was marked it changes nothing.
                ds.Tables[0].AcceptChanges();

            }
            catch
            {
                // Clear removes every table's rows but keeps the tables, so callers get an empty
                // result rather than an exception.
                ds.Clear();
            }

            return ds;
        }


        /// <summary>
        /// Reads every CameraNameList row into a CameraNameList object holding the site ID, the
        /// installed camera count and the names from columns Camera0 to Camera15 in sixteen slots;
        /// Install_0 to Install_15 set install flags, where any nonzero value counts as installed.
        /// Errors propagate to the caller.
        /// </summary>
        public GarraRex.Objects.CameraNameList[] GetCameraNameList(SqlCeConnection cn)
        {
            DataSet ds = new DataSet();
            string sql = "SELECT * FROM CameraNameList";
            SqlCeDataAdapter adp = new SqlCeDataAdapter(sql, cn);
            adp.TableMappings.Add("Table", "CameraNameList");
            adp.Fill(ds);

            // One entry per row, so an empty table gives an empty array that the caller's loop
            // simply skips.
            GarraRex.Objects.CameraNameList[] CLt = new GarraRex.Objects.CameraNameList[ds.Tables["CameraNameList"].Rows.Count];

            if ((ds.Tables["CameraNameList"].Rows.Count > 0))
            {
                for (System.Int16 i = 0; i < CLt.Length; i++)
                {
                    CLt[i] = new GarraRex.Objects.CameraNameList();
                    // Sixteen slots match columns Camera0 to Camera15; a column the query does not
                    // return leaves its slot null.
                    CLt[i].cameraNameList = new string[16];

                    foreach (DataColumn col in ds.Tables["CameraNameList"].Columns)
                    {
                        switch (col.ColumnName)
                        {
                            case "Site_ID":
                                // Kept as trimmed text; GetPeopleCountingLog converts it to an
                                // integer when matching.
                                CLt[i].siteID = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "InstalledCam":
                                // Convert.ToInt32 throws on a NULL InstalledCam.
                                CLt[i].installedCam = Convert.ToInt32(ds.Tables["CameraNameList"].Rows[i][col.ColumnName]);
                                break;
                            case "Camera0":
                                CLt[i].cameraNameList[0] = string.Empty;
                                CLt[i].cameraNameList[0] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera1":
                                CLt[i].cameraNameList[1] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera2":
                                CLt[i].cameraNameList[2] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera3":
                                CLt[i].cameraNameList[3] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera4":
                                CLt[i].cameraNameList[4] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera5":
                                CLt[i].cameraNameList[5] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera6":
                                CLt[i].cameraNameList[6] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera7":
                                CLt[i].cameraNameList[7] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera8":
                                CLt[i].cameraNameList[8] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera9":
                                CLt[i].cameraNameList[9] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera10":
                                CLt[i].cameraNameList[10] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera11":
                                CLt[i].cameraNameList[11] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera12":
                                CLt[i].cameraNameList[12] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera13":
                                CLt[i].cameraNameList[13] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera14":
                                CLt[i].cameraNameList[14] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;
                            case "Camera15":
                                CLt[i].cameraNameList[15] = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString().Trim();
                                break;

                            case "Install_0":
                                string value = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                // Parsed from text, so a NULL value, which reads as empty text,
                                // throws a FormatException.
                                CLt[i].cameraIsInstalled[0] = (Convert.ToInt32(value) == 0) ? false : true;
                                break;
                            case "Install_1":
                                string value1 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[1] = (Convert.ToInt32(value1) == 0) ? false : true;
                                break;
                            case "Install_2":
                                string value2 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[2] = (Convert.ToInt32(value2) == 0) ? false : true;
                                break;
                            case "Install_3":
                                string value3 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[3] = (Convert.ToInt32(value3) == 0) ? false : true;
                                break;
                            case "Install_4":
                                string value4 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[4] = (Convert.ToInt32(value4) == 0) ? false : true;
                                break;
                            case "Install_5":
                                string value5 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[5] = (Convert.ToInt32(value5) == 0) ? false : true;
                                break;
                            case "Install_6":
                                string value6 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[6] = (Convert.ToInt32(value6) == 0) ? false : true;
                                break;
                            case "Install_7":
                                string value7 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[7] = (Convert.ToInt32(value7) == 0) ? false : true;
                                break;
                            case "Install_8":
                                string value8 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[8] = (Convert.ToInt32(value8) == 0) ? false : true;
                                break;
                            case "Install_9":
                                string value9 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[9] = (Convert.ToInt32(value9) == 0) ? false : true;
                                break;
                            case "Install_10":
                                string value10 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[10] = (Convert.ToInt32(value10) == 0) ? false : true;
                                break;
                            case "Install_11":
                                string value11 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[11] = (Convert.ToInt32(value11) == 0) ? false : true;
                                break;
                            case "Install_12":
                                string value13 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[12] = (Convert.ToInt32(value13) == 0) ? false : true;
                                break;
                            case "Install_13":
                                string value14 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[13] = (Convert.ToInt32(value14) == 0) ? false : true;
                                break;
                            case "Install_14":
                                string value15 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[14] = (Convert.ToInt32(value15) == 0) ? false : true;
                                break;
                            case "Install_15":
                                string value16 = ds.Tables["CameraNameList"].Rows[i][col.ColumnName].ToString();
                                CLt[i].cameraIsInstalled[15] = (Convert.ToInt32(value16) == 0) ? false : true;
                                break;
                        }

                    }
                }
            }
            // The array is returned in table row order.
            return CLt;
        }


    }//end ReportGeneration

}//end namespace IC
