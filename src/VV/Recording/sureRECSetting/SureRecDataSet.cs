/*
 * Keeps one in-memory table of camera recording settings, built with all its columns when the data
 * set is created. Rows are found by URL through the table's primary key. Finding a row by slot id
 * or serial number instead scans every row and compares text. All lookups return null when nothing
 * matches. Every text column defaults to an empty string and the schedule count to zero, so a new
 * row has a value in each column from the start.
 */
using System;
using System.Data;

namespace VV.Recording.sureRECSetting
{
    /// <summary>
    /// The cameras one sureREC records, manual or scheduled, in one table keyed by camera URL. The
    /// setting screens bind their grids to TableRecording and copy rows between data sets, so every
    /// value the screens read is a column here; all are text except the schedule count.
    /// </summary>
    public class SureRecDataSet : DataSet
    {
        /// <summary>
        /// Created once in the constructor and added to Tables, so TableRecording and Tables[0] are
        /// the same object.
        /// </summary>
        private TableRecordingDataTable m_tableRecording;

        public SureRecDataSet()
        {
            DataSetName = "SureRecDataSet";
            m_tableRecording = new TableRecordingDataTable();
            Tables.Add(m_tableRecording);
        }

        public TableRecordingDataTable TableRecording
        {
            get { return m_tableRecording; }
        }

        /// <summary>
        /// True when any row already holds this slot number; it is a full scan through
        /// SS_findRowById, so it costs one pass over the rows per call.
        /// </summary>
        public bool SS_isIdOccupied(int id)
        {
            return SS_findRowById(id) != null;
        }

        /// <summary>
        /// The camera slot on the sureREC; the id column holds the slot number as text.
        /// </summary>
        public DataRow SS_findRowById(int id)
        {
            // Compares as text: the id is formatted with ToString and the cell with
            // Convert.ToString, so a cell of "7" matches 7 but "07" or " 7" does not; if two rows
            // share an id, the first in row order wins.
            foreach (DataRow row in m_tableRecording.Rows)
            {
                if (Convert.ToString(row[m_tableRecording.ColIdColumn]) == id.ToString())
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive text match over all rows in order; the first row with that serial
        /// number is returned.
        /// </summary>
        public DataRow SS_findRowBySerialNum(string serialNum)
        {
            foreach (DataRow row in m_tableRecording.Rows)
            {
                if (Convert.ToString(row[m_tableRecording.ColSerialNumColumn]) == serialNum)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Rows.Find uses the primary key set on ColUrl in the table constructor, so this is a
        /// keyed lookup rather than a scan, and it returns null when no row has this URL.
        /// </summary>
        public DataRow SS_findRowByUrl(string url)
        {
            return m_tableRecording.Rows.Find(url);
        }

        public class TableRecordingDataTable : DataTable
        {
            // Columns 5 and 13 are the computed resource and the template name shown, which the
            // change log leaves out when it compares rows cell by cell.
            public DataColumn ColUrlColumn { get; private set; }
            public DataColumn ColDisplayNameColumn { get; private set; }
            public DataColumn ColServerColumn { get; private set; }
            public DataColumn ColFrameSizeColumn { get; private set; }
            public DataColumn ColFrameRateColumn { get; private set; }
            public DataColumn ColResourceColumn { get; private set; }
            public DataColumn ColIdColumn { get; private set; }
            public DataColumn ColNumSchColumn { get; private set; }
            public DataColumn ColRecTypeColumn { get; private set; }
            public DataColumn ColManualRecSubTypeColumn { get; private set; }
            public DataColumn ColSerialNumColumn { get; private set; }
            public DataColumn ColUsrNameColumn { get; private set; }
            public DataColumn ColPwdColumn { get; private set; }
            public DataColumn ColSchDisplayColumn { get; private set; }
            public DataColumn ColSchStringColumn { get; private set; }
            public DataColumn ColOnEventFrameRateColumn { get; private set; }
            public DataColumn ColOnEventFrameSizeColumn { get; private set; }
            public DataColumn ColOnEventRecExtColumn { get; private set; }
            public DataColumn ColOnMotionFrameRateColumn { get; private set; }
            public DataColumn ColOnMotionFrameSizeColumn { get; private set; }
            public DataColumn ColOnMotionRecExtColumn { get; private set; }
            public DataColumn ColVideoCodecColumn { get; private set; }
            public DataColumn ColVideoCodecProfileColumn { get; private set; }
            public DataColumn ColVideoQualityColumn { get; private set; }
            public DataColumn ColVideoStreamColumn { get; private set; }
            public DataColumn ColConfigurationNameColumn { get; private set; }

            public TableRecordingDataTable()
            {
                TableName = "TableRecording";
                // Column positions follow the order of these calls (ColUrl is 0, ColResource 5,
                // ColSchDisplay 13), so inserting or moving a line shifts the index of every
                // column after it for any code that reads columns by position.
                ColUrlColumn = AddText("ColUrl");
                ColDisplayNameColumn = AddText("ColDisplayName");
                ColServerColumn = AddText("ColServer");
                ColFrameSizeColumn = AddText("ColFrameSize");
                ColFrameRateColumn = AddText("ColFrameRate");
                ColResourceColumn = AddText("ColResource");
                ColIdColumn = AddText("ColId");
                // The only non-text column; its default is cast to short so it matches the
                // column's Int16 type, and a new row starts with a schedule count of zero.
                ColNumSchColumn = Columns.Add("ColNumSch", typeof(short));
                ColNumSchColumn.DefaultValue = (short)0;
                ColRecTypeColumn = AddText("ColRecType");
                ColManualRecSubTypeColumn = AddText("ColManualRecSubType");
                ColSerialNumColumn = AddText("ColSerialNum");
                ColUsrNameColumn = AddText("ColUsrName");
                ColPwdColumn = AddText("ColPwd");
                ColSchDisplayColumn = AddText("ColSchDisplay");
                ColSchStringColumn = AddText("ColSchString");
                ColOnEventFrameRateColumn = AddText("ColOnEventFrameRate");
                ColOnEventFrameSizeColumn = AddText("ColOnEventFrameSize");
                ColOnEventRecExtColumn = AddText("ColOnEventRecExt");
                ColOnMotionFrameRateColumn = AddText("ColOnMotionFrameRate");
                ColOnMotionFrameSizeColumn = AddText("ColOnMotionFrameSize");
                ColOnMotionRecExtColumn = AddText("ColOnMotionRecExt");
                ColVideoCodecColumn = AddText("ColVideoCodec");
                ColVideoCodecProfileColumn = AddText("ColVideoCodecProfile");
                ColVideoQualityColumn = AddText("ColVideoQuality");
                ColVideoStreamColumn = AddText("ColVideoStream");
                ColConfigurationNameColumn = AddText("ColConfigurationName");
                // Making ColUrl the key also makes it unique and non-null: adding a second row
                // with a URL already present throws a ConstraintException, and SS_findRowByUrl
                // relies on this key.
                PrimaryKey = new DataColumn[] { ColUrlColumn };
            }

            /// <summary>
            /// Gives each text column an empty-string default, so a new row reads "" rather than
            /// DBNull in any column not set explicitly.
            /// </summary>
            private DataColumn AddText(string name)
            {
                DataColumn column = Columns.Add(name, typeof(string));
                column.DefaultValue = "";
                return column;
            }
        }
    }
}
