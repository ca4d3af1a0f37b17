/*
 * Builds SQL command text as plain strings for the site, camera, patrol-schedule, recorder and
 * client tables and returns it without running it. The generic builders (getCommand,
 * insertCommand, deleteCommand, updateCommand, checkLoginCommand) take an ArrayList of Parameter
 * name/value pairs. Most of them pass each value through checkDateFormat and then IDTrimZero, and
 * finally quote it as a string literal. Single quotes in values are doubled, by EscapeQuote or an
 * inline Replace. The fixed-query methods splice their arguments into hand-built SELECTs; integer
 * arguments go in unquoted and string arguments in escaped single quotes. The class keeps no
 * per-call state, so one instance can build any number of commands in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using static GarraRex.CmsMsg;
using GarraRex.DebugTools;

namespace IC
{
    /// <summary>
    /// Its only fields are a culture and a date pattern that the shown code reads but never writes,
    /// so every method depends only on its arguments.
    /// </summary>
    public class SqlBuilder
    {
        /// <summary>
        /// The invariant culture makes the reformatted dates and the TOP count in getSiteByGroup
        /// come out the same whatever the machine's regional settings are.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// Target layout for reformatted date values: four-digit year, month and day run together,
        /// then a 24-hour time. checkDateFormat applies it together with m_cultureInfo.
        /// </summary>
        string format = "yyyyMMdd HH:mm:ss";
        /// <summary>
        /// Constructor.
        /// </summary>
        public SqlBuilder()
        {
        }

        /// <summary>
        /// Rewrites a value given as "day/month/year hour:minute:second" into the format pattern.
        /// Only parameters whose name ends in "Time" or "Date" (case-sensitive) and whose value
        /// contains a slash are touched. Any other value is returned as it came in. The same
        /// Parameter is returned, so callers can assign the result back.
        /// </summary>
        private Parameter checkDateFormat(Parameter parameter)
        {
            // Any failure leaves the value as it was. Examples are a value with no space-separated
            // time part (index out of range), a non-numeric piece (format error), an impossible
            // day or month (argument out of range), or a null name or value. The only trace is a
            // console line.
            try
            {
                if (parameter.name.EndsWith("Time") || parameter.name.EndsWith("Date"))
                {
                    if (parameter.value.Contains("/"))
                    {
                        // Only the first two space-separated pieces are read. Anything after the
                        // time part is ignored.
                        string[] tempDate = parameter.value.Split(' ');
                        string[] aa = tempDate[0].Split('/');
                        string[] time = tempDate[1].Split(':');
                        // The pieces are taken from the end backwards: aa[2] is the year, aa[1]
                        // the month, aa[0] the day. A value written month-first would therefore
                        // have its day and month swapped, or would fail when the first number
                        // exceeds 12.
                        DateTime dt = new DateTime(Convert.ToInt32(aa[2]), Convert.ToInt32(aa[1]), Convert.ToInt32(aa[0]), Convert.ToInt32(time[0]), Convert.ToInt32(time[1]), Convert.ToInt32(time[2]));
                        // The value is overwritten only after the DateTime was built successfully,
                        // so a partial parse never changes it.
                        parameter.value = dt.ToString(format, m_cultureInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed on purpose here. The caller still gets the parameter
                // back and goes on building the command with the unconverted value.
                Console.WriteLine(e.Message);
            }
            return parameter;
        }

        /// <summary>
        /// Produces "SELECT * FROM &lt;tablename&gt; WHERE a = 'x' AND b = 'y' ". With an empty
        /// list it produces "SELECT * FROM &lt;tablename&gt; ". The table name and parameter names
        /// go in as given. Only the values are normalised and escaped.
        /// </summary>
        public string getCommand(string tablename, ArrayList parameters)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM ");
            sb.Append(tablename);
            sb.Append(" ");
            if (parameters.Count > 0)
            {
                sb.Append("WHERE ");
                for (short i = 0; i < parameters.Count; i++)
                {
                    Parameter para = (Parameter)parameters[i];
                    // The order matters. The date is normalised first, then IDTrimZero, which only
                    // changes values that parse as whole integers, so a reformatted date is left
                    // alone.
                    para = checkDateFormat(para);
                    // For a parameter named "Site_ID" with value "007" this yields "7", so the
                    // condition matches a row stored as 7 rather than comparing against the text
                    // "007".
                    para.value = IDTrimZero(para);
                    sb.Append(para.name);
                    sb.Append(" = '");
                    // Escaping happens last, after both rewrites, so doubled quotes are never
                    // undone. A value a'b becomes 'a''b' in the SQL.
                    sb.Append(EscapeQuote(para.value));
                    sb.Append("' ");
                    // "AND " is placed between conditions only, never after the last one. Three
                    // parameters give exactly two ANDs.
                    if (i != parameters.Count - 1)
                    {
                        sb.Append("AND ");
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same WHERE building as the two-argument overload, with an optional ORDER BY clause
        /// appended as raw text.
        /// </summary>
        public string getCommand(string tablename, ArrayList parameters, String orderBy)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM ");
            sb.Append(tablename);
            sb.Append(" ");
            if (parameters.Count > 0)
            {
                sb.Append("WHERE ");
                for (short i = 0; i < parameters.Count; i++)
                {
                    Parameter para = (Parameter)parameters[i];
                    para = checkDateFormat(para);
                    para.value = IDTrimZero(para);
                    sb.Append(para.name);
                    sb.Append(" = '");
                    sb.Append(EscapeQuote(para.value));
                    sb.Append("' ");
                    if (i != parameters.Count - 1)
                    {
                        sb.Append("AND ");
                    }
                }
            }
            // orderBy must not be null, or Equals throws. An empty string means no ordering
            // clause. Any other text is appended verbatim after " Order by ".
            if (!orderBy.Equals(string.Empty))
            {
                sb.Append(" Order by " + orderBy);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the Site rows that the group can reach through CameraAccess_Ctrl, as two OR-ed
        /// Site_ID subqueries over non-deleted sites. The first subquery covers the recording-site
        /// types plus rows with no SiteType. The second covers ONVIF sites, capped at
        /// maxNumOfOnvifSiteAllowed. group_id is escaped in both places it appears.
        /// </summary>
        public string getSiteByGroup(string group_id, string maxNumOfOnvifSiteAllowed, bool isFilterSureRecV3Type)
        {
            StringBuilder sb = new StringBuilder("select * from ");
            sb.Append("Site");
            sb.Append(" where ");
            // First subquery: every non-deleted site that has a CameraAccess_Ctrl row for this
            // group and whose SiteType is one of the listed enum values, cast to their integer
            // codes.
            sb.Append("Site_ID in ( ");
            sb.Append(" select Site_ID");
            sb.Append(" from Site where Deleted = 0");
            sb.Append(" and  Site_ID in ( Select DISTINCT ");
            sb.Append("Site_ID");
            sb.Append(" from ");
            sb.Append("CameraAccess_Ctrl");
            sb.Append(" where ");
            sb.Append("CameraAccess_Ctrl");
            sb.Append(".");
            sb.Append("Group_ID");
            sb.Append(" = '");
            sb.Append(EscapeQuote(group_id));
            sb.Append("')");
            sb.Append(" and ( ");
            sb.Append("SiteType");
            sb.Append(" = " + (Int32)SiteTypeDef.eSiteType.Normal + " or ");
            sb.Append("SiteType");
            sb.Append(" = " + (Int32)SiteTypeDef.eSiteType.NodeXXAsRecordingServer + " or ");
            sb.Append("SiteType");
            sb.Append(" = " + (Int32)SiteTypeDef.eSiteType.DualRecordingServerNx5 + " or ");
            // This trailing "SiteType" is completed by the branch below. It becomes either
            // "SiteType is null or SiteType = <LocalSureRec>" or just "SiteType is null".
            sb.Append("SiteType");

            // When isFilterSureRecV3Type is true, LocalSureRec sites are dropped from the first
            // subquery. They are not added anywhere else, so they do not appear in the result at
            // all.
            if (!isFilterSureRecV3Type)
            {
                sb.Append(" is null or ");
                sb.Append("SiteType");
                sb.Append(" = " + (Int32)SiteTypeDef.eSiteType.LocalSureRec + " ");
            }
            else
            {
                sb.Append(" is null");
            }
            
            // Closes the SiteType group and then the first Site_ID IN subquery. The parentheses
            // opened at "Site_ID in (" and "and (" must balance here before the OR.
            sb.Append(" ))");

            sb.Append(" or ");
            sb.Append("Site_ID in ( ");
            // The count text is parsed to Int64 and written back out, so only the digits of a
            // number reach the SQL. A non-numeric string throws FormatException. A null string
            // converts to 0, which gives TOP (0) and so no ONVIF sites.
            sb.Append(" select top (" + Convert.ToInt64(maxNumOfOnvifSiteAllowed, m_cultureInfo).ToString(m_cultureInfo) + ") Site_ID");
            sb.Append(" from Site where Deleted = 0");
            sb.Append(" and  Site_ID in ( Select DISTINCT ");
            sb.Append("Site_ID");
            sb.Append(" from ");
            sb.Append("CameraAccess_Ctrl");
            sb.Append(" where ");
            sb.Append("CameraAccess_Ctrl");
            sb.Append(".");
            sb.Append("Group_ID");
            sb.Append(" = '");
            sb.Append(EscapeQuote(group_id));
            sb.Append("')");
            sb.Append(" and ( ");
            sb.Append("SiteType");
            // The closing "))" ends both the SiteType condition and the second IN subquery. The
            // statement has no outer ORDER BY.
            sb.Append(" = " + (Int32)SiteTypeDef.eSiteType.Onvif + "))");

            return sb.ToString();
        }

        /// <summary>
        /// Selects every CameraNameList row whose Site_ID appears in the group's CameraAccess_Ctrl
        /// entries. DISTINCT in the subquery does not change the outer rows, since IN only tests
        /// membership.
        /// </summary>
        public string GetCameraByGroup(string group_id)
        {
            StringBuilder sb = new StringBuilder("select * from ");
            sb.Append("CameraNameList");
            sb.Append(" where ");
            sb.Append("Site_ID");
            sb.Append(" in (Select DISTINCT ");
            sb.Append("Site_ID");
            sb.Append(" from ");
            sb.Append("CameraAccess_Ctrl");
            sb.Append(" where ");
            sb.Append("CameraAccess_Ctrl");
            sb.Append(".");
            sb.Append("Group_ID");
            sb.Append(" = '");
            sb.Append(EscapeQuote(group_id));
            sb.Append("')");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the group's raw CameraAccess_Ctrl rows. GetCameraByGroup and getSiteByGroup use
        /// the same table and column as a subquery filter.
        /// </summary>
        public string GetCameraAccessRight(string group_id)
        {
            StringBuilder sb = new StringBuilder("select * from ");
            sb.Append("CameraAccess_Ctrl");
            sb.Append(" where ");
            sb.Append("Group_ID");
            sb.Append(" = '");
            sb.Append(EscapeQuote(group_id));
            sb.Append("'");
            return sb.ToString();
        }

        /// <summary>
        /// Joins Right_Ctrl to UserInfo by Group_ID and returns the Right_ID values of the group
        /// that the non-deleted user belongs to. A deleted or unknown user yields no rows.
        /// </summary>
        public string getUserRight(string user_id)
        {
            String sql = "Select Right_ID from Right_Ctrl , UserInfo where UserInfo.Deleted = 0 and Right_Ctrl.Group_ID = UserInfo.Group_ID" +
                " and UserInfo.User_ID = '" + EscapeQuote(user_id) + "'";
            return sql;
        }

        /// <summary>
        /// Returns contact person rows, joined with their Customer, for the customer that owns the
        /// given site. The site is matched by Site_ID through a subquery on Site.
        /// </summary>
        public string getContactPersonBySite(string site_id)
        {
            String sql = "select * from ContactPerson,Customer where ContactPerson.Customer_ID = Customer.Customer_ID " +
                "and Customer.Customer_ID in (select Customer_ID from Site where Site_ID = '" + EscapeQuote(site_id) + "')";
            return sql;
        }

        /// <summary>
        /// Lists all schedule IDs from largest to smallest, so the first row holds the highest
        /// PatrolScheduleID in use.
        /// </summary>
        public string GetPatrolScheduleIDDesc()
        {
            String sql = "SELECT PatrolScheduleID FROM PatrolSchedule ORDER BY PatrolScheduleID DESC";
            return sql;
        }

        /// <summary>
        /// Returns the group's non-deleted schedules that are not tied to a site matrix
        /// (SiteMatrixID = 0).
        /// </summary>
        public string getPatrolSchedule(String groupID)
        {
        // The ORDER BY treats Day as bit flags. Each term extracts one bit, for example (day/4)%2
        // is bit 2, and sorts rows with that bit set first, bit 0 first, then StartTime. For
        // example, Day = 5 (bits 0 and 2) sorts ahead of Day = 2 (bit 1 only), because its first
        // key day%2 is 1 against 0.
        String sql = "SELECT Description,ViewInterval,PatrolInterval,StartTime,EndTime,Day,EventPiority,PatrolScheduleID,ViewCount,Deleted " +
                     "FROM PatrolSchedule WHERE " +
                "(Deleted = 0) and (GroupID = '" + EscapeQuote(groupID) + "') and ( SiteMatrixID = 0) order by day%2 desc, (day/2)%2 desc, (day/4)%2 desc, (day/8)%2 desc , (day%16)%2 desc, (day/32%2) desc, (day/64)%2 desc, StartTime";
            return sql;
        }

        /// <summary>
        /// Returns every non-deleted PatrolSchedule row. Unlike getPatrolSchedule it adds the
        /// GroupID and SiteMatrixID columns and does not filter on either.
        /// </summary>
        public string getAllPatrolSchedule(Boolean isGetSiteMatrixPatrolSchedule)
        {
            String sql;
            sql = "SELECT Description,ViewInterval,PatrolInterval,StartTime,EndTime,Day,EventPiority,PatrolScheduleID,ViewCount,Deleted,GroupID,SiteMatrixID " +
                         "FROM PatrolSchedule WHERE " +
                         "(Deleted = 0)";
            return sql;
        }

        /// <summary>
        /// Returns the view-node entries (IsSite = 0) of one schedule with MonitorID = 0, each with
        /// its node name from GroupVideoView. Inner joins drop entries whose node has no
        /// GroupVideoView row.
        /// </summary>
        public string getViewListByScheduleID(String scheduleID)
        {
            String sql = "SELECT PatrolSchedule.PatrolScheduleID,PatrolViewList.NodeID,PatrolViewList.IsSite,GroupVideoView.NodeName FROM GroupVideoView " +
                        "INNER JOIN PatrolViewList ON GroupVideoView.Node_ID = PatrolViewList.NodeID " +
                        "INNER JOIN PatrolSchedule ON PatrolViewList.PatrolScheduleID = PatrolSchedule.PatrolScheduleID " +
                        "WHERE (PatrolSchedule.PatrolScheduleID = '" + EscapeQuote(scheduleID) + "') AND (PatrolViewList.IsSite = 0 ) AND (PatrolViewList.MonitorID = 0 )";
            
            return sql;
        }

        /// <summary>
        /// Counterpart of getViewListByScheduleID for site entries (IsSite = 1), naming each entry
        /// from Site. Together the two queries split one schedule's MonitorID 0 entries by IsSite.
        /// </summary>
        public string getSiteListByScheduleID(String scheduleID)
        {
            String sql = "SELECT PatrolSchedule.PatrolScheduleID,PatrolViewList.NodeID,PatrolViewList.IsSite,Site.Name FROM Site " +
                          "INNER JOIN PatrolViewList ON Site.Site_ID = PatrolViewList.NodeID " +
                          "INNER JOIN PatrolSchedule ON PatrolViewList.PatrolScheduleID = PatrolSchedule.PatrolScheduleID " +
                          "WHERE (PatrolSchedule.PatrolScheduleID = '" + EscapeQuote(scheduleID) + "') AND (PatrolViewList.IsSite = 1) AND (PatrolViewList.MonitorID = 0 )";
            
            return sql;
        }

        /// <summary>
        /// tableName accumulates the whole SELECT for one recorder's per-site recording settings,
        /// together with their schedule record columns.
        /// </summary>
        public string GetNXRSiteRecordingInfoCMD(Int32 NXR_ID)
        {
            StringBuilder tableName = new StringBuilder();
            tableName.Append("SELECT ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXR_ID");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRSiteRecSettings_ID");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRCamIndex");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("SiteCamIndex");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("SiteID");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("RecEnable");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("RecType");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("RecType");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("RecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("RecFrameRate");
            tableName.Append(" , ");

            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnEventRecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnEventRecFrameRate");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnEventRecExtention");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnMotionRecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnMotionRecFrameRate");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnMotionRecExtention");
            tableName.Append(" , ");

            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRIP");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRSerialNum");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRUserName");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRPassword");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("TxerType");
            tableName.Append(" , ");
            tableName.Append("NXRScheduleRecord");
            tableName.Append(".");
            tableName.Append("NXRScheduleRecord");
            tableName.Append(" , ");
            tableName.Append("NXRScheduleRecord");
            tableName.Append(".");
            tableName.Append("NXRSchRecord_ID");
            tableName.Append("  ");
            tableName.Append(" FROM ");
            tableName.Append("NXRScheduleRecord");
            // With RIGHT OUTER JOIN every NXRSiteRecSettings row is kept. A settings row without a
            // schedule record gets NULL in the two NXRScheduleRecord columns, and one with several
            // records appears once per record.
            tableName.Append(" RIGHT OUTER JOIN ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(" ON ");
            tableName.Append("NXRScheduleRecord");
            tableName.Append(".");
            tableName.Append("NXRSiteRecSettings_ID");
            tableName.Append(" = ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRSiteRecSettings_ID");
            tableName.Append(" WHERE ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXR_ID");
            tableName.Append(" = ");
            // NXR_ID is an Int32 appended as its decimal text, so the comparison is numeric and
            // unquoted.
            tableName.Append(NXR_ID);

            return tableName.ToString();
        }

        /// <summary>
        /// Same join as GetNXRSiteRecordingInfoCMD but over all recorders, with no WHERE clause. It
        /// also selects ManualRecType and the codec, stream, quality and configuration columns. The
        /// column order in the SELECT is the order of the result columns.
        /// </summary>
        public string GetAllNXRSiteRecordingInfoCMD()
        {
            StringBuilder tableName = new StringBuilder();
            tableName.Append("SELECT ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXR_ID");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRSiteRecSettings_ID");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRCamIndex");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("SiteCamIndex");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("SiteID");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("RecEnable");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("RecType");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("ManualRecType");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("RecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("RecFrameRate");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnEventRecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnEventRecFrameRate");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnEventRecExtention");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnMotionRecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnMotionRecFrameRate");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("OnMotionRecExtention");
            tableName.Append(" , ");

            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRIP");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRSerialNum");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRUserName");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRPassword");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("TxerType");
            tableName.Append(" , ");
            tableName.Append("NXRScheduleRecord");
            tableName.Append(".");
            tableName.Append("NXRScheduleRecord");
            tableName.Append(" , ");
            tableName.Append("NXRScheduleRecord");
            tableName.Append(".");
            tableName.Append("NXRSchRecord_ID");
            tableName.Append(" , ");

            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("VideoCodec");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("VideoCodecProfileName");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("VideoStream");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("VideoQuality");
            tableName.Append(" , ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("ConfigurationName");
            tableName.Append("  ");

            // Settings rows with no schedule record are still returned, with NULL in the schedule
            // columns.
            tableName.Append(" FROM ");
            tableName.Append("NXRScheduleRecord");
            tableName.Append(" RIGHT OUTER JOIN ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(" ON ");
            tableName.Append("NXRScheduleRecord");
            tableName.Append(".");
            tableName.Append("NXRSiteRecSettings_ID");
            tableName.Append(" = ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRSiteRecSettings_ID");

            return tableName.ToString();
        }

        /// <summary>
        /// Finds the NXR_ID values whose NXRSerialNum equals the serial number of a non-deleted
        /// Site with the given Serial_Num. Several matching settings rows give several rows back.
        /// </summary>
        public string GetNXRIDbySiteSerialNo(String siteSerialNo)
        {
            StringBuilder tableName = new StringBuilder();
            tableName.Append("SELECT ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXR_ID");
            tableName.Append(" FROM ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(" , ");
            tableName.Append("Site");
            tableName.Append(" WHERE ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXRSerialNum");
            tableName.Append(" = ");
            tableName.Append("Site");
            tableName.Append(".");
            tableName.Append("Serial_Num");
            tableName.Append(" AND ");
            tableName.Append("Site");
            tableName.Append(".");
            tableName.Append("Deleted");
            tableName.Append(" = ");
            tableName.Append("0");
            tableName.Append(" AND ");
            tableName.Append("Site");
            tableName.Append(".");
            tableName.Append("Serial_Num");
            tableName.Append(" = '");
            tableName.Append(EscapeQuote(siteSerialNo));
            tableName.Append("'");
            return tableName.ToString();
        }

        /// <summary>
        /// Same lookup as GetNXRIDbySiteSerialNo but keyed on the numeric site ID. It joins
        /// NXRSiteRecSettings.SiteID to Site.Site_ID and skips deleted sites.
        /// </summary>
        public string GetNXRIDbySiteID(Int32 siteID)
        {
            StringBuilder tableName = new StringBuilder();
            tableName.Append("SELECT ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("NXR_ID");
            tableName.Append(" FROM ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(" , ");
            tableName.Append("Site");
            tableName.Append(" WHERE ");
            tableName.Append("NXRSiteRecSettings");
            tableName.Append(".");
            tableName.Append("SiteID");
            tableName.Append(" = ");
            tableName.Append("Site");
            tableName.Append(".");
            tableName.Append("Site_ID");
            tableName.Append(" AND ");
            tableName.Append("Site");
            tableName.Append(".");
            tableName.Append("Deleted");
            tableName.Append(" = ");
            tableName.Append("0");
            tableName.Append(" AND ");
            tableName.Append("Site");
            tableName.Append(".");
            tableName.Append("Site_ID");
            tableName.Append(" = ");
            tableName.Append(siteID);
            return tableName.ToString();
        }

        /// <summary>
        /// Returns one schedule template's header columns repeated on each of its
        /// NXRSchTemplateRecord rows. The caller receives one row per schedule record.
        /// </summary>
        public string GetNXRSchTemplateInfo(Int32 NXRSchTemplateID)
        {
            StringBuilder tableName = new StringBuilder();
            tableName.Append("SELECT ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("NXRScheTemplateID");
            tableName.Append(" , ");

            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("Name");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("NXRScheTemplateDesc");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("TxerType");
            tableName.Append(" , ");

            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnEventRecFrameRate");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnEventRecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnEventRecExtention");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnMotionRecFrameRate");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnMotionRecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnMotionRecExtention");
            tableName.Append(" , ");

            tableName.Append("NXRSchTemplateRecord");
            tableName.Append(".");
            tableName.Append("NXRScheduleRecord");
            tableName.Append("  ");

            tableName.Append(" FROM ");
            tableName.Append("NXRSchTemplate");
            // The RIGHT OUTER JOIN keeps record rows without a template. The WHERE below then
            // tests the template's own ID, which drops those rows, so only this template's records
            // remain.
            tableName.Append(" RIGHT OUTER JOIN ");
            tableName.Append("NXRSchTemplateRecord");
            tableName.Append(" ON ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("NXRScheTemplateID");
            tableName.Append(" = ");
            tableName.Append("NXRSchTemplateRecord");
            tableName.Append(".");
            tableName.Append("NXRScheTemplateID");
            tableName.Append(" WHERE ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("NXRScheTemplateID");
            tableName.Append(" = ");
            tableName.Append(NXRSchTemplateID);
            tableName.Append(" ORDER BY ");
            tableName.Append("NXRScheTemplateID");

            return tableName.ToString();
        }

        /// <summary>
        /// Same columns and join as GetNXRSchTemplateInfo for all templates. Record rows with no
        /// matching template are kept here, with NULL template columns.
        /// </summary>
        public string GetAllNXRSchTemplateInfo()
        {
            StringBuilder tableName = new StringBuilder();
            tableName.Append("SELECT ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("NXRScheTemplateID");
            tableName.Append(" , ");

            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("Name");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("NXRScheTemplateDesc");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("TxerType");
            tableName.Append(" , ");

            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnEventRecFrameRate");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnEventRecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnEventRecExtention");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnMotionRecFrameRate");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnMotionRecResolution");
            tableName.Append(" , ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("OnMotionRecExtention");
            tableName.Append(" , ");

            tableName.Append("NXRSchTemplateRecord");
            tableName.Append(".");
            tableName.Append("NXRScheduleRecord");
            tableName.Append("  ");

            tableName.Append(" FROM ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(" RIGHT OUTER JOIN ");
            tableName.Append("NXRSchTemplateRecord");
            tableName.Append(" ON ");
            tableName.Append("NXRSchTemplate");
            tableName.Append(".");
            tableName.Append("NXRScheTemplateID");
            tableName.Append(" = ");
            tableName.Append("NXRSchTemplateRecord");
            tableName.Append(".");
            tableName.Append("NXRScheTemplateID");
            tableName.Append(" ORDER BY ");
            tableName.Append("NXRScheTemplateID");
            return tableName.ToString();
        }

        /// <summary>
        /// Produces "INSERT INTO &lt;tablename&gt; (a, b) VALUES ('x', 'y')". Every value goes in
        /// as a quoted string literal after the same date and ID normalisation as getCommand. An
        /// empty list throws instead of returning text.
        /// </summary>
        public string insertCommand(string tablename, ArrayList parameters)
        {
            StringBuilder sb = new StringBuilder();
            if (parameters.Count > 0)
            {
                sb.Append("INSERT INTO ");
                sb.Append(tablename);
                sb.Append(" (");
                // Column names come from this foreach and values from the indexed loop below. Both
                // walk the list in the same order, so each name lines up with its value.
                foreach (Parameter item in parameters)
                {
                    sb.Append(item.name);
                    sb.Append(", ");
                }
                // Removes the ", " left after the last column name. The list is known to be
                // non-empty here, so at least two characters are present.
                sb.Remove(sb.Length - 2, 2);
                sb.Append(") VALUES (");
                for (short i = 0; i < parameters.Count; i++)
                {
                    Parameter para = (Parameter)parameters[i];
                    para = checkDateFormat(para);
                    para.value = IDTrimZero(para);

                    sb.Append("'");
                    String strValue = para.value;
                    // A null value makes Replace throw. The catch keeps strValue null,
                    // StringBuilder appends nothing for it, and the column receives an empty
                    // string ''.
                    try
                    {
                        strValue = para.value.Replace("'", "''");
                    }
                    catch { }
                    sb.Append(strValue);
                    sb.Append("', ");
                }
                // Removes the ", " after the last value before the closing parenthesis.
                sb.Remove(sb.Length - 2, 2);
                sb.Append(")");
            }
            else
            {
                throw new Exception("No parameter to be inserted!");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds "DELETE FROM &lt;tablename&gt; WHERE a='x' AND b='y' " from the parameters,
        /// normalised like getCommand. The finished text is logged through DebugLog before it is
        /// returned.
        /// </summary>
        public string deleteCommand(string tablename, ArrayList parameters)
        {
            StringBuilder sb = new StringBuilder();
            if (parameters.Count > 0)
            {
                sb.Append("DELETE FROM ");
                sb.Append(tablename);
                sb.Append(" WHERE ");
                for (short i = 0; i < parameters.Count; i++)
                {
                    Parameter para = (Parameter)parameters[i];
                    para = checkDateFormat(para);
                    para.value = IDTrimZero(para);
                    sb.Append(para.name);
                    sb.Append("=");
                    sb.Append("'");
                    sb.Append(EscapeQuote(para.value));
                    sb.Append("' AND ");
                }
                // Each condition ends in "' AND ". Cutting four characters removes "AND " and
                // leaves a trailing space. One parameter named ID with value "007" gives "DELETE
                // FROM T WHERE ID='7' ".
                sb.Remove(sb.Length - 4, 4);
            }
            else
            {
                // With no parameters the statement has no WHERE clause and so targets every row of
                // the table.
                sb.Append("DELETE FROM ");
                sb.Append(tablename);
            }
            DebugLog.WriteLineEx(this, "DeleteCmd=" + sb.ToString(), "deleteCommand");
            return sb.ToString();
        }

        /// <summary>
        /// Builds "UPDATE &lt;tablename&gt; SET a='x', b='y' WHERE &lt;key&gt;='k'". The parameter
        /// whose name equals primarykeyname becomes the WHERE condition, and every other parameter
        /// becomes a SET assignment. An empty list throws.
        /// </summary>
        public string updateCommand(string tablename, string primarykeyname, ArrayList parameters)
        {
            StringBuilder sb = new StringBuilder();
            if (parameters.Count > 0)
            {
                Parameter primarypara = new Parameter();
                // If several parameters share the key name, the last one wins. If none matches,
                // the WHERE clause is built from the freshly constructed Parameter above.
                for (short i = 0; i < parameters.Count; i++)
                {
                    Parameter para = (Parameter)parameters[i];
                    if (para.name.Equals(primarykeyname)) //find the primarykey
                    {
                        primarypara = para;
                        // The key value only gets IDTrimZero, not checkDateFormat, so a key "0012"
                        // matches the row stored as 12.
                        primarypara.value = IDTrimZero(primarypara);
                    }
                }
                sb.Append("UPDATE ");
                sb.Append(tablename);
                sb.Append(" SET ");
                // The key parameter is skipped here, so it is never assigned in SET and only used
                // to pick the row.
                for (short i = 0; i < parameters.Count; i++)
                {
                    Parameter para = (Parameter)parameters[i];
                    if (!para.name.Equals(primarykeyname))
                    {
                        para = checkDateFormat(para);
                        para.value = IDTrimZero(para);
                        sb.Append(para.name);
                        sb.Append("='");
                        String strValue = para.value;
                        // As in insertCommand, a null value is caught here and ends up written as
                        // ''.
                        try
                        {
                            strValue = para.value.Replace("'", "''");
                        }
                        catch { }
                        sb.Append(strValue);
                        sb.Append("', ");
                    }
                }
                // Removes the ", " after the last assignment before the WHERE clause is appended.
                sb.Remove(sb.Length - 2, 2);
                sb.Append(" WHERE ");
                sb.Append(primarypara.name);
                sb.Append("='");
                sb.Append(EscapeQuote(primarypara.value));
                sb.Append("'");
            }
            else
            {
                throw new Exception("No parameter to be updated!");
            }
            DebugLog.WriteLineEx(this, "UpdateCmd=" + sb.ToString(), "updateCommand");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the ClientInfo lookup from only the ClientID and ClientType parameters. Port and
        /// IP are handed back through the ref arguments instead of filtering. RegisterDateTime and
        /// any other names are ignored. A ref argument keeps its incoming value when its parameter
        /// is absent. Values here skip IDTrimZero, so a ClientID keeps its leading zeros.
        /// </summary>
        public string checkLoginCommand(ArrayList parameters, ref string clientid, ref string ip, ref int port)
        {
            string sql = "SELECT * FROM ClientInfo ";
            if (parameters.Count > 0)
            {
                sql += "WHERE ";
                for (short i = 0; i < parameters.Count; i++)
                {
                    Parameter para = (Parameter)parameters[i];
                    para = checkDateFormat(para);

                    // toadd says whether this parameter added a condition. "AND " is appended only
                    // after a condition, so ignored parameters never produce a connector of their
                    // own.
                    bool toadd = true;
                    if (para.name.Equals("RegisterDateTime"))
                    {
                        toadd = false;
                    }
                    else if (para.name.Equals("Port"))
                    {
                        toadd = false;
                        // Convert.ToInt32 is not guarded. A non-numeric Port value throws
                        // FormatException out of this method.
                        port = Convert.ToInt32(para.value);//should not be add in the condition.
                    }
                    else if (para.name.Equals("IP"))
                    {
                        toadd = false;
                        ip = para.value;//should not be add in the condition.
                    }
                    else if (para.name.Equals("ClientID"))
                    {
                        // toadd keeps its initial true, so a ClientID condition is followed by
                        // "AND " unless it is the last parameter.
                        sql = sql + para.name + " = '" + EscapeQuote(para.value) + "' ";
                        clientid = para.value;
                    }
                    else if (para.name.Equals("ClientType"))
                    {
                        sql = sql + para.name + " = '" + EscapeQuote(para.value) + "' ";
                        toadd = true;
                    }
                    else
                    {
                        toadd = false;
                    }

                    // The last parameter never gets a connector. Order [ClientID, Port,
                    // ClientType] gives "ClientID = 'a' AND ClientType = 'b' ".
                    if (i != parameters.Count - 1)
                    {
                        if (toadd)
                        {
                            sql += "AND ";
                        }
                    }
                }
            }
            // When the last condition is followed only by ignored parameters, as in [ClientID,
            // Port], the text ends in "AND ". Those four characters are cut off here.
            if (sql.EndsWith("AND "))
            {
                sql = sql.Substring(0, sql.Length - 4);
            }
            return sql;
        }

        /// <summary>
        /// Trimming the zero in the ID which will not be trimming in other parameter(i.e. seqno)
        /// </summary>
        private string IDTrimZero(Parameter para)
        {
            // A value is rewritten only when the name contains "id" in any case and the whole
            // value parses as an Int32. Otherwise the original string is returned.
            string str = para.value;
            // This is a substring test, so names like "Width" or "VideoCodec" also qualify. Their
            // numeric values are rewritten too, for example "0030" becomes "30".
            if (para.name.ToString().ToLower(EnvironmentManager.GetDefaultCulture()).IndexOf("id") >= 0)
            {
                int restoringId;
                // A value outside the Int32 range, a non-numeric value or a null value fails
                // TryParse. That is logged as an error, and the value is left unchanged.
                if (Int32.TryParse(str, out restoringId))
                    return restoringId.ToString();
                else
                    DebugLog.WriteLineEx(this, "IDTrimZero fail", "[Error]");
            }
            return str;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal: a'b becomes
        /// a''b.
        /// </summary>
        private static string EscapeQuote(string value)
        {
            // Null passes through as null. When appended to a StringBuilder or concatenated it
            // adds nothing, so the literal becomes ''.
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }
    }
}
