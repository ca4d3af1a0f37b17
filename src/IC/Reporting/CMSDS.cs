/*
 * Defines a DataSet named CMSDS with four string-column tables, each of which makes its own
 * DataRow subclass. LogDataTable supplies the columns and the row type, so each concrete table
 * only gives its name and its column list.
 */
using System;
using System.Data;

namespace IC.Reporting
{
    /// <summary>
    /// The report data set that ReportGeneration fills from the log queries: one table per log
    /// report (SiteLog, UserLog, SysLog, SiteCheckLog), each of whose NewRow gives its own row type.
    /// </summary>
    public class CMSDS : DataSet
    {
        /// <summary>
        /// SiteLog, UserLog and SysLog share these columns in this order; SiteCheckLog uses its own
        /// list.
        /// </summary>
        private static readonly string[] LogColumns =
        {
            "Client_ID", "CenterDateTime", "SiteDateTime", "Site", "User", "Operation_", "Status_", "Type_",
            "EventStatus_", "EventType_", "Source_ID", "UserOperation_", "SoftwareOperation_", "Remarks"
        };

        public CMSDS()
        {
            DataSetName = "CMSDS";
            Tables.Add(new SiteLogDataTable());
            Tables.Add(new UserLogDataTable());
            Tables.Add(new SysLogDataTable());
            Tables.Add(new SiteCheckLogDataTable());
        }

        /// <summary>
        /// A table whose rows are of type TRow, with string columns of the given names.
        /// </summary>
        public abstract class LogDataTable<TRow> : DataTable where TRow : DataRow
        {
            /// <summary>
            /// Every column is typed string, whatever it holds, so readers must convert values such
            /// as dates themselves.
            /// </summary>
            protected LogDataTable(string name, params string[] columns) : base(name)
            {
                foreach (string column in columns)
                {
                    Columns.Add(column, typeof(string));
                }
            }

            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// NewRow ends here and creates a TRow through its constructor taking a DataRowBuilder;
            /// a row type without such a public constructor makes Activator throw when a row is
            /// created.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return (DataRow)Activator.CreateInstance(typeof(TRow), builder);
            }
        }

        public class SiteLogDataTable : LogDataTable<SiteLogRow>
        {
            /// <summary>
            /// ErrorMsg_ is added after the shared columns, so it is the last SiteLog column.
            /// </summary>
            public SiteLogDataTable() : base("SiteLog", LogColumns) { Columns.Add("ErrorMsg_", typeof(string)); }
        }

        public class UserLogDataTable : LogDataTable<UserLogRow>
        {
            public UserLogDataTable() : base("UserLog", LogColumns) { }
        }

        public class SysLogDataTable : LogDataTable<SysLogRow>
        {
            public SysLogDataTable() : base("SysLog", LogColumns) { }
        }

        public class SiteCheckLogDataTable : LogDataTable<SiteCheckLogRow>
        {
            /// <summary>
            /// SiteCheckLog has only these four columns, none of the shared log columns.
            /// </summary>
            public SiteCheckLogDataTable() : base("SiteCheckLog", "CenterDateTime", "Site", "DialResult", "DialTimes") { }
        }

        /// <summary>
        /// Each row class only passes the builder to DataRow, so it exists to give its table a row
        /// type of its own.
        /// </summary>
        public class SiteLogRow : DataRow
        {
            public SiteLogRow(DataRowBuilder builder) : base(builder) { }
        }

        public class UserLogRow : DataRow
        {
            public UserLogRow(DataRowBuilder builder) : base(builder) { }
        }

        public class SysLogRow : DataRow
        {
            public SysLogRow(DataRowBuilder builder) : base(builder) { }
        }

        public class SiteCheckLogRow : DataRow
        {
            public SiteCheckLogRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
