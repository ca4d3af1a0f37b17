/*
 * Turns people-counting statistics, one CountStatCollection per counting line, into DataSets for
 * display, and writes a DataTable out as a CSV file. There are two modes: bucketed graph rows, or
 * one wide table of per-interval raw counts. The ConvertToReportWithThread overloads store the
 * mode, key and arguments and start a BackgroundWorker. DoWork reads the stored mode to choose
 * ConvertToReport or ConvertToRawData, keeps the result in m_ds and builds m_nameList, and the
 * completion handler raises OnDataSetProcessingFinishedEvent with both. The worker, result, names,
 * mode and stop flag are shared instance state, so an instance runs one conversion at a time. In
 * both modes the first collection's begin time, interval type and item count define the time axis,
 * and only normal-state items add to counts.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Data;
using System.IO;
using MelveTix;
using VV.SystemLog;
using VV.VideoAnalytics;
using com.garrarex.AnalyticMod;
using LangTranslationLib;

namespace VV
{
    public class VideoAnalysticDatasetManager
    {
        /// <summary>
        /// ds is a DataSetVideoAnalystic in graph mode and a plain DataSet in raw-data mode;
        /// nameList holds the line names in the order of the converted collections, and is empty
        /// after a failure.
        /// </summary>
        public delegate void DataSetProcessingFinishedEvent(DataSet ds, PoepleCountingDataTypes poepleCountingDataTypes, VideoAnalyticsManager.VideoAnalysticReportKey key, List<string> nameList);
        public event DataSetProcessingFinishedEvent OnDataSetProcessingFinishedEvent;

        /// <summary>
        /// Names of the typed dataset tables that graph rows go to; GetReportName maps
        /// ReportTimeRange Current and Last to the first two and every other value to the Next
        /// table.
        /// </summary>
        public const string TABLE_NAME_CURRENT = "DataTableVideoAnalystic";
        const string TABLE_NAME_LAST = "DataTableVideoAnalysticLast";
        const string TABLE_NAME_NEXT = "DataTableVideoAnalysticNext";

        /// <summary>
        /// Column names of the typed report tables written by AddRowToDataset; Time is also the
        /// first column of the raw-data table.
        /// </summary>
        const string COLUMN_NAME_ID = "ID";
        const string COLUMN_NAME_NAME = "Name";
        const string COLUMN_NAME_COUNT_IN = "CountIn";
        const string COLUMN_NAME_COUNT_OUT = "CountOut";
        const string COLUMN_ERROR = "Error";
        const string COLUMN_NAME_TIME = "Time";

        /// <summary>
        /// Fixed per-line columns used by AddRowToDataset2, which holds at most three lines plus an
        /// all-lines total.
        /// </summary>
        const string COLUMN_NAME_L1_COUNT_IN = "L1CountIn";
        const string COLUMN_NAME_L1_COUNT_OUT = "L1CountOut";
        const string COLUMN_NAME_L2_COUNT_IN = "L2CountIn";
        const string COLUMN_NAME_L2_COUNT_OUT = "L2CountOut";
        const string COLUMN_NAME_L3_COUNT_IN = "L3CountIn";
        const string COLUMN_NAME_L3_COUNT_OUT = "L3CountOut";
        const string COLUMN_NAME_L1_ERROR = "L1Error";
        const string COLUMN_NAME_L2_ERROR = "L2Error";
        const string COLUMN_NAME_L3_ERROR = "L3Error";
        const string COLUMN_NAME_ALL_COUNT_IN = "AllLineIn";
        const string COLUMN_NAME_ALL_COUNT_OUT = "AllLineOut";
        const string COLUMN_NAME_ALL_ERROR = "AllLineError";

        /// <summary>
        /// Levels are ordered by severity, so GetMaxErrorLevel keeps the worst state of a bucket by
        /// plain numeric comparison: not initialised beats low frame rate, which beats training,
        /// which beats normal.
        /// </summary>
        const int ERROR_LEVEL_NORMAL = 0;
        const int ERROR_LEVEL_TRAINING = 1;
        const int ERROR_LEVEL_LOW_FRAME_WAY = 2;
        const int ERROR_LEVEL_NOT_INIT = 3;
        /// <summary>
        /// ID written on the all-lines total rows in graph reports.
        /// </summary>
        const int DEFAULT_ID_FOR_ALL_LINES = -1;

        /// <summary>
        /// In these custom formats '/' is the date separator placeholder. It follows the culture
        /// passed to ToString, which is invariant in ConvertToTimeString and CreateCSVFile but the
        /// current culture in ChangeDateTimeToString.
        /// </summary>
        string TIME_FORMAT = "yyyy/MM/dd";
        string TIME_FORMAT_WITHOUTE_DAY = "yyyy/MM";
        string TIME_FORMAT_WITH_MIN = "yyyy/MM/dd HH:mm";
        CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Translated once when the instance is created; it names the all-lines rows in graph
        /// reports and prefixes the all-lines In and Out columns in raw data.
        /// </summary>
        string ALL_LINES_NAME = LangTranslator.Translate("All lines");


        BackgroundWorker reportWorker;
        /// <summary>
        /// Result of the last conversion, written on the worker thread in DoWork and read by the
        /// completion handler, which replaces it with an empty dataset on error.
        /// </summary>
        DataSet m_ds;
        PoepleCountingDataTypes m_poepleCountingDataType;
        /// <summary>
        /// Polled inside the conversion loops; each ConvertToReportWithThread call resets it to
        /// false before starting.
        /// </summary>
        bool m_isNeedToStop = false;
        VideoAnalyticsManager m_videoAnalyticsManager;
        VideoAnalyticsManager.VideoAnalysticReportKey m_key;
        /// <summary>
        /// Rebuilt by GetNameList as a new list each time, so a list already handed to an event
        /// handler is not changed by a later conversion.
        /// </summary>
        List<string> m_nameList = new List<string>();

        /// <summary>
        /// Setting true makes the running conversion stop scanning items; the loops read it between
        /// items.
        /// </summary>
        public bool IsNeedToStop
        {
            set { m_isNeedToStop = value; }
            get { return m_isNeedToStop; }
        }

        /// <summary>
        /// The manager supplies line names by report key and line ID; the handlers are wired once
        /// here and the same worker is reused for every conversion.
        /// </summary>
        public VideoAnalysticDatasetManager(VideoAnalyticsManager videoAnalyticsManager)
        {
            m_videoAnalyticsManager = videoAnalyticsManager;
            reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Starts a graph conversion. DoWork converts only the first inner list together with the
        /// first time range. The four arguments are packed in the fixed order DoWork reads them by
        /// index.
        /// </summary>
        public void ConvertToReportWithThread(List<List<CountStatCollection>> countStatCollectionReport, List<ReportTimeRange> reportTimeTypes, ReportDisplayTypes reportDisplayTypes, VideoAnalyticsManager.VideoAnalysticReportKey key)
        {
            this.m_isNeedToStop = false;
            m_key = key;
            // The mode must be set before RunWorkerAsync because DoWork decides how to unpack the
            // argument list from this field, not from the arguments.
            m_poepleCountingDataType = PoepleCountingDataTypes.Graph;
            ArrayList workerArgs = new ArrayList();
            workerArgs.Add(countStatCollectionReport);
            workerArgs.Add(reportTimeTypes);
            workerArgs.Add(reportDisplayTypes);
            workerArgs.Add(key);
            // BackgroundWorker throws InvalidOperationException here if a previous conversion is
            // still running.
            reportWorker.RunWorkerAsync(workerArgs);
        }

        /// <summary>
        /// Starts a raw-data conversion, packing collections, begin time, end time and key in the
        /// order DoWork reads them. endTime becomes the range end of the last Time cell.
        /// </summary>
        public void ConvertToReportWithThread(List<CountStatCollection> countStatCollectionReport, DateTime beginTime, DateTime endTime, VideoAnalyticsManager.VideoAnalysticReportKey key)
        {
            this.m_isNeedToStop = false;
            m_key = key;
            m_poepleCountingDataType = PoepleCountingDataTypes.RawData;
            ArrayList workerArgs = new ArrayList();
            workerArgs.Add(countStatCollectionReport);
            workerArgs.Add(beginTime);
            workerArgs.Add(endTime);
            workerArgs.Add(key);
            reportWorker.RunWorkerAsync(workerArgs);
        }

        /// <summary>
        /// Runs on a pool thread. An exception that escapes reaches RunWorkerCompleted as e.Error,
        /// though both converters catch and log their own errors and return what they built.
        /// </summary>
        void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ArrayList tempArray = (ArrayList)e.Argument;
            // The element casts below must match what the starting overload packed, or they throw
            // and the completion handler takes the error path.
            if (m_poepleCountingDataType == PoepleCountingDataTypes.Graph)
            {
                List<List<CountStatCollection>> countStatCollectionReport = (List<List<CountStatCollection>>)tempArray[0];
                List<ReportTimeRange> reportTimeTypes = (List<ReportTimeRange>)tempArray[1];
                ReportDisplayTypes reportDisplayTypes = (ReportDisplayTypes)tempArray[2];
                VideoAnalyticsManager.VideoAnalysticReportKey key = (VideoAnalyticsManager.VideoAnalysticReportKey)
                     tempArray[3];

                // The name list is built from the same collections and in the same order as the
                // rows that follow.
                GetNameList(countStatCollectionReport[0], key);
                DataSetVideoAnalystic tempDs = ConvertToReport(countStatCollectionReport[0], reportTimeTypes[0], reportDisplayTypes, key);
                // The converted tables are merged into a fresh typed dataset, which becomes both
                // the stored result and e.Result.
                m_ds = new DataSetVideoAnalystic();
                m_ds.Merge(tempDs);
                e.Result = m_ds;
            }
            else if (m_poepleCountingDataType == PoepleCountingDataTypes.RawData)
            {
                List<CountStatCollection> countStatCollectionReport = (List<CountStatCollection>)tempArray[0];
                DateTime beginTime = (DateTime)tempArray[1];
                DateTime endTime = (DateTime)tempArray[2];

                VideoAnalyticsManager.VideoAnalysticReportKey key = (VideoAnalyticsManager.VideoAnalysticReportKey)
                    tempArray[3];

                GetNameList(countStatCollectionReport, key);
               // The raw table is kept as built, without the merge step used for graph data.
               DataSet tempDs = ConvertToRawData(countStatCollectionReport, beginTime, endTime, key);
                m_ds = tempDs;
                e.Result = m_ds;
            }
        }

        /// <summary>
        /// Runs after DoWork; if DoWork threw, the error is logged and the handler gets an empty
        /// dataset.
        /// </summary>
        void reportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                AsyncLogWriter.logCatch(this, e.Error);
                if (m_poepleCountingDataType == PoepleCountingDataTypes.Graph)
                    m_ds = new DataSetVideoAnalystic();
                else
                    m_ds = new DataSet();
                // The name list is emptied as well, so it matches the empty dataset.
                m_nameList = new List<string>();
            }
            // Raised on success and on failure alike; when the worker was started from a UI
            // thread, BackgroundWorker runs this handler on that thread.
            if (OnDataSetProcessingFinishedEvent != null)
            {
                OnDataSetProcessingFinishedEvent(m_ds, m_poepleCountingDataType, m_key, m_nameList);
            }
        }

        /// <summary>
        /// Builds graph rows in the table chosen by reportTimeTypes. The time axis is the first
        /// collection's item times rounded by ChangeDateTime. Each bucket sums CountIn and CountOut
        /// over the normal-state items whose rounded time matches, and keeps the worst error level
        /// of all matching items. With more than one line, all-lines rows (ID -1) for every bucket
        /// come first, then one row per bucket and line. Errors are logged and the rows added so
        /// far are returned.
        /// </summary>
        public DataSetVideoAnalystic ConvertToReport(List<CountStatCollection> countStatCollectionReport, ReportTimeRange reportTimeTypes, ReportDisplayTypes reportDisplayTypes, VideoAnalyticsManager.VideoAnalysticReportKey key)
        {
            DataSetVideoAnalystic ds = new DataSetVideoAnalystic();
            try
            {
                string tableName = GetReportName(reportTimeTypes);
                List<DateTime> dateTimeList = GetDateTimeList(countStatCollectionReport, reportDisplayTypes);
                // A single line gets no all-lines rows, since its own rows already carry the same
                // totals.
                if (countStatCollectionReport.Count > 1)
                {
                    for (int i = 0; i < dateTimeList.Count; i++)
                    {
                        uint countIn = 0;
                        uint countOut = 0;
                        uint error = 0;
                        for (int j = 0; j < countStatCollectionReport.Count; j++)
                        {
                            // Scanning starts at k = i because buckets are distinct, in time
                            // order, and each holds at least one item of the first collection, so
                            // bucket i cannot begin before item i. In the hourly example at
                            // GetDateTimeList, bucket 1 (11:00) begins at item 30.
                            for (int k = i; k < countStatCollectionReport[j].mItems.Count; k++)
                            {
                                if (m_isNeedToStop)
                                    break;
                                DateTime dt = GetCurrentTime(countStatCollectionReport[j].mBeginTime,
                                    countStatCollectionReport[j].mType, k);
                                dt = ChangeDateTime(dt, reportDisplayTypes);
                                if (dateTimeList[i] == dt)
                                {
                                    // Items in any other state add nothing to the counts but still
                                    // raise the bucket's error level on the next line.
                                    if (countStatCollectionReport[j].mItems[k].mState == CountState.kNormal)
                                    {
                                        countIn = countIn + countStatCollectionReport[j].mItems[k].mCountIn;
                                        countOut = countOut + countStatCollectionReport[j].mItems[k].mCountOut;
                                    }
                                    error = GetMaxErrorLevel(error, countStatCollectionReport[j].mItems[k].mState);
                                }
                            }
                        }
                        // The Time text comes from ChangeDateTimeToString, which returns an empty
                        // string for display types other than G_Hour, G_Day, G_Month and G_Week.
                        ds = AddRowToDataset(ds, DEFAULT_ID_FOR_ALL_LINES, ALL_LINES_NAME, ChangeDateTimeToString(dateTimeList[i], reportDisplayTypes), countIn, countOut, tableName, error);
                    }
                }
                for (int i = 0; i < dateTimeList.Count; i++)
                {
                    for (int j = 0; j < countStatCollectionReport.Count; j++)
                    {
                        uint countIn = 0;
                        uint countOut = 0;
                        uint error = 0;
                        for (int k = i; k < countStatCollectionReport[j].mItems.Count; k++)
                        {
                            if (m_isNeedToStop)
                                break;
                            DateTime dt = GetCurrentTime(countStatCollectionReport[j].mBeginTime,
                                countStatCollectionReport[j].mType, k);
                            dt = ChangeDateTime(dt, reportDisplayTypes);
                            if (dateTimeList[i] == dt)
                            {
                                if (countStatCollectionReport[j].mItems[k].mState == CountState.kNormal)
                                {
                                    countIn = countIn + countStatCollectionReport[j].mItems[k].mCountIn;
                                    countOut = countOut + countStatCollectionReport[j].mItems[k].mCountOut;
                                }
                                // Like the all-lines total, the per-line error takes the highest
                                // level seen in the bucket.
                                error = GetMaxErrorLevel(error, countStatCollectionReport[j].mItems[k].mState);

                            }
                        }
                        // A row is added for every bucket and line, with zero counts where the
                        // line has no matching items.
                        string name =  m_videoAnalyticsManager.GetLineName(key, countStatCollectionReport[j].mId);
                        ds = AddRowToDataset(ds, countStatCollectionReport[j].mId, name, ChangeDateTimeToString(dateTimeList[i], reportDisplayTypes), countIn, countOut, tableName, error);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return ds;
        }
       
        /// <summary>
        /// Formats a raw-data Time cell. Minute data shows the minute and day data the date. Any
        /// other interval, such as weekly, shows a range from this row's start to endDateTime,
        /// which is the next row's start, or the report end for the last row. Example: weekly rows
        /// print as "start - next start" in yyyy/MM/dd with the invariant culture.
        /// </summary>
        string ConvertToTimeString(DateTime dateTime, CountStatType countStatType, DateTime endDateTime)
        {
            string timeStr = string.Empty;
            if (countStatType == CountStatType.k1Min)
            {
                timeStr = dateTime.ToString(TIME_FORMAT_WITH_MIN, m_cultureInfo);
            }
            else if (countStatType == CountStatType.k1Day)
            {
                timeStr = dateTime.ToString(TIME_FORMAT, m_cultureInfo);
            }
            else
            {
                timeStr = dateTime.ToString(TIME_FORMAT, m_cultureInfo);
                timeStr = timeStr + " - " + endDateTime.ToString(TIME_FORMAT, m_cultureInfo);
            }

            return timeStr;
        }

        /// <summary>
        /// Builds the empty raw-data table that ConvertToRawData then fills in place. It holds a
        /// Time column, one row per entry of dateTimeList, then In and Out columns for all lines
        /// (only with more than one line) and for each line name. Columns added by name alone are
        /// string columns, so counts end up stored as text. Lines sharing a name share one pair of
        /// columns. On an error the dataset is returned as built so far, possibly with no table.
        /// </summary>
        DataSet MakeDataSetForRawData(List<CountStatCollection> countStatCollectionReport, VideoAnalyticsManager.VideoAnalysticReportKey key
            , List<DateTime> dateTimeList, DateTime endDateTime, CountStatType countStatType)
        {
            DataSet ds = new DataSet();
            try
            {
                DataTable dt= new DataTable();
                dt.Columns.Add(COLUMN_NAME_TIME);

                for (int i = 0; i < dateTimeList.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    // The last row has no next start, so its range ends at the report end time.
                    if (i == dateTimeList.Count - 1)
                    {
                        dr[COLUMN_NAME_TIME] = ConvertToTimeString(dateTimeList[i], countStatType, endDateTime);
                    }
                    else
                    {
                        dr[COLUMN_NAME_TIME] = ConvertToTimeString(dateTimeList[i], countStatType, dateTimeList[i + 1]);
                    }
                    dt.Rows.Add(dr);
                }

                if (countStatCollectionReport.Count > 1)
                {                   
                    dt.Columns.Add(ALL_LINES_NAME + " " + LangTranslator.Translate("In"));
                    dt.Columns.Add(ALL_LINES_NAME + " " + LangTranslator.Translate("Out"));
                }

                for (int i = 0; i < countStatCollectionReport.Count; i++)
                {
                    string lineName = m_videoAnalyticsManager.GetLineName(key, countStatCollectionReport[i].mId);
                    // Checking only the In column is enough because In and Out are added as a
                    // pair.
                    if (!dt.Columns.Contains(lineName + " " + LangTranslator.Translate("In")))
                    {
                        dt.Columns.Add(lineName + " " + LangTranslator.Translate("In"));
                        dt.Columns.Add(lineName + " " + LangTranslator.Translate("Out"));
                    }
                }
                ds.Tables.Add(dt);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return ds;
        }
       
       /// <summary>
       /// Fills the raw-data table: row i gets item i of every line, written into that line's In
       /// and Out columns, plus all-lines totals when there are several lines. Non-normal items
       /// write 0 and are left out of the totals. Every collection needs at least as many items as
       /// the first, which sets the row count. A shorter one throws, and the catch logs it and
       /// returns the partly filled dataset.
       /// </summary>
       public DataSet ConvertToRawData(List<CountStatCollection> countStatCollectionReport, DateTime beginTime, DateTime endTime, VideoAnalyticsManager.VideoAnalysticReportKey key)
        {
            DataSet ds = new DataSet();
            try
            {
                // Default interval when no lines are given; the table then has only a Time column
                // and no rows.
                CountStatType countStatType = CountStatType.k1Day;
                if (countStatCollectionReport.Count > 0)
                {
                    countStatType = countStatCollectionReport[0].mType;
                }
                List<DateTime> dateTimeList = GetDateTimeList(countStatCollectionReport);
                ds = MakeDataSetForRawData(countStatCollectionReport, key, dateTimeList, endTime, countStatType);

                for (int i = 0; i < dateTimeList.Count; i++) 
                {
                    uint totalCountIn = 0;
                    uint totalCountOut = 0;
                    string time = string.Empty;
                    for (int j = 0; j < countStatCollectionReport.Count; j++)
                    {
                        uint countIn = 0;
                        uint countOut = 0;
                        string lineName = m_videoAnalyticsManager.GetLineName(key, countStatCollectionReport[j].mId);
                        countStatType = countStatCollectionReport[j].mType;
                        if (m_isNeedToStop)
                            break;
                        if (countStatCollectionReport[j].mItems[i].mState == CountState.kNormal)
                        {
                            countIn = countStatCollectionReport[j].mItems[i].mCountIn;
                            countOut = countStatCollectionReport[j].mItems[i].mCountOut;
                            totalCountIn += countIn;
                            totalCountOut += countOut;
                        }
                        // With duplicate line names, the later line overwrites the earlier line's
                        // values in the shared columns.
                        ds = AddRowToDataset3(ds, i, lineName, countIn, countOut);
                    }
                    // Matches MakeDataSetForRawData, which adds the all-lines columns only for
                    // more than one line.
                    if (countStatCollectionReport.Count > 1)
                    {

                        ds = AddRowToDataset3(ds, i, ALL_LINES_NAME, totalCountIn, totalCountOut);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return ds;
        }

        /// <summary>
        /// Maps an item index to its start time: index minutes after beginTime for k1Min, index
        /// days for k1Day, and seven times index days for k1Week. Example: index 3 of weekly data
        /// is beginTime plus 21 days. Any other type returns the current clock time.
        /// </summary>
        DateTime GetCurrentTime(DateTime beginTime, CountStatType type, int id)
        {
            DateTime dateTime = DateTime.Now;

            if (type == CountStatType.k1Min)
            {
                dateTime = beginTime + (new TimeSpan(0, id, 0));
            }
            else if (type == CountStatType.k1Day)
            {
                dateTime = beginTime + (new TimeSpan(id, 0, 0, 0, 0));
            }
            else if (type == CountStatType.k1Week)
            {
                dateTime = beginTime + (new TimeSpan(7 * id, 0, 0, 0, 0));
            }
            return dateTime;
        }

        /// <summary>
        /// Appends one graph row to the named typed table and returns the same dataset. ID, Time,
        /// CountIn and CountOut must exist in that table; Name and Error are written only where the
        /// table defines them.
        /// </summary>
        DataSetVideoAnalystic AddRowToDataset(DataSetVideoAnalystic ds, int id, string name, string time, uint countIn, uint countOut, string tablename, uint error)
        {
            DataRow dr = ds.Tables[tablename].NewRow();
            dr[COLUMN_NAME_ID] = id;
            if (ds.Tables[tablename].Columns.Contains(COLUMN_NAME_NAME))
            {
                dr[COLUMN_NAME_NAME] = name;
            }
            dr[COLUMN_NAME_TIME] = time;
            dr[COLUMN_NAME_COUNT_IN] = countIn;
            dr[COLUMN_NAME_COUNT_OUT] = countOut;
            if (ds.Tables[tablename].Columns.Contains(COLUMN_ERROR))
            {
                dr[COLUMN_ERROR] = error;
            }
            ds.Tables[tablename].Rows.Add(dr);
            return ds;
        }

        /// <summary>
        /// Appends one wide row holding the all-lines totals plus the counts and error of up to
        /// three lines, taken from the lists by position. Lines past the third are not stored.
        /// countOut and error must be at least as long as countIn.
        /// </summary>
        DataSetVideoAnalysticRaw AddRowToDataset2(DataSetVideoAnalysticRaw ds, int id, string time, uint countInAll, uint countOutAll, uint errorAll, List<uint> countIn, List<uint> countOut, List<uint> error, string tablename)
        {
            DataRow dr = ds.Tables[tablename].NewRow();
            dr[COLUMN_NAME_ID] = id;
            dr[COLUMN_NAME_TIME] = time;

            dr[COLUMN_NAME_ALL_COUNT_IN] = countInAll;
            dr[COLUMN_NAME_ALL_COUNT_OUT] = countOutAll;
            dr[COLUMN_NAME_ALL_ERROR] = errorAll;

            if (countIn.Count > 0)
            {
                dr[COLUMN_NAME_L1_COUNT_IN] = countIn[0];
                dr[COLUMN_NAME_L1_COUNT_OUT] = countOut[0];
                dr[COLUMN_NAME_L1_ERROR] = error[0];
            }

            if (countIn.Count > 1)
            {
                dr[COLUMN_NAME_L2_COUNT_IN] = countIn[1];
                dr[COLUMN_NAME_L2_COUNT_OUT] = countOut[1];
                dr[COLUMN_NAME_L2_ERROR] = error[1];
            }

            if (countIn.Count > 2)
            {
                dr[COLUMN_NAME_L3_COUNT_IN] = countIn[2];
                dr[COLUMN_NAME_L3_COUNT_OUT] = countOut[2];
                dr[COLUMN_NAME_L3_ERROR] = error[2];
            }

            ds.Tables[tablename].Rows.Add(dr);
            return ds;
        }

        /// <summary>
        /// Writes one line's counts into an existing raw-data row by column name. Nothing happens
        /// when the dataset has no table or the row index is out of range. A column name missing
        /// from the table makes the DataRow indexer throw.
        /// </summary>
        DataSet AddRowToDataset3(DataSet ds, int index, string lineName, uint inValue, uint outValue)
        {
            string columnName1 = lineName + " " + LangTranslator.Translate("In");
            string columnName2 = lineName + " " + LangTranslator.Translate("Out");

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > index)
            {
                ds.Tables[0].Rows[index][columnName1] = inValue;
                ds.Tables[0].Rows[index][columnName2] = outValue;
            }
            return ds;
        }

        string GetReportName(ReportTimeRange reportTimeTypes)
        {
            string tableName = string.Empty;
            if (reportTimeTypes == ReportTimeRange.Current)
            {
                tableName = TABLE_NAME_CURRENT;
            }
            else if (reportTimeTypes == ReportTimeRange.Last)
            {
                tableName = TABLE_NAME_LAST;
            }

            else
            {
                tableName = TABLE_NAME_NEXT;
            }

            return tableName;
        }

        /// <summary>
        /// Builds the graph time axis from the first collection only. Each item time is rounded by
        /// ChangeDateTime and kept once, in first-seen order. Example: 180 one-minute items from
        /// 10:30 with G_Hour give four entries, 10:00 through 13:00. Other collections are matched
        /// against these buckets but never add new ones.
        /// </summary>
        List<DateTime> GetDateTimeList(List<CountStatCollection> countStatCollectionReport, ReportDisplayTypes reportDisplayTypes)
        {
            List<DateTime> dateTimeList = new List<DateTime>();
            if (countStatCollectionReport.Count > 0)
            {
                for (int i = 0; i < countStatCollectionReport[0].mItems.Count; i++)
                {
                    DateTime dt = GetCurrentTime(countStatCollectionReport[0].mBeginTime, countStatCollectionReport[0].mType, i);
                    dt = ChangeDateTime(dt, reportDisplayTypes);
                    if (!dateTimeList.Contains(dt))
                        dateTimeList.Add(dt);
                }
            }
            return dateTimeList;
        }

       /// <summary>
       /// Raw-data time axis: one unrounded start time per item of the first collection, so its
       /// length sets the raw table's row count.
       /// </summary>
       List<DateTime> GetDateTimeList(List<CountStatCollection> countStatCollectionReport)
        {
            List<DateTime> dateTimeList = new List<DateTime>();
            if (countStatCollectionReport.Count > 0)
            {
                for (int i = 0; i < countStatCollectionReport[0].mItems.Count; i++)
                {
                    DateTime dt = GetCurrentTime(countStatCollectionReport[0].mBeginTime, countStatCollectionReport[0].mType, i);
                    dateTimeList.Add(dt);
                }
            }
            return dateTimeList;
        }

        /// <summary>
        /// Rounds a time down to the start of its display bucket. R_Min, R_Day and G_Week return it
        /// unchanged. Every other type drops minutes, seconds and milliseconds; G_Day also drops
        /// the hour, and G_Month also moves back to day 1. Example: 14:37:12 becomes 14:00 for
        /// G_Hour and midnight of the same day for G_Day.
        /// </summary>
        DateTime ChangeDateTime(DateTime dateTime, ReportDisplayTypes reportDisplayTypes)
        {
            if (reportDisplayTypes != ReportDisplayTypes.R_Min &&
                    reportDisplayTypes != ReportDisplayTypes.R_Day &&
                    reportDisplayTypes != ReportDisplayTypes.G_Week)
            {
                dateTime = dateTime.AddMilliseconds(-dateTime.Millisecond);
                dateTime = dateTime.AddSeconds(-dateTime.Second);
                dateTime = dateTime.AddMinutes(-dateTime.Minute);
                if (reportDisplayTypes != ReportDisplayTypes.G_Hour)
                {
                    if (reportDisplayTypes == ReportDisplayTypes.G_Day)
                    {
                        dateTime = dateTime.AddHours(-dateTime.Hour);
                    }
                    else if(reportDisplayTypes == ReportDisplayTypes.G_Month)
                    {
                        dateTime = dateTime.AddHours(-dateTime.Hour);
                        dateTime = dateTime.AddDays(-dateTime.Day + 1);
                    }
                    else if (reportDisplayTypes == ReportDisplayTypes.G_Week)
                    {
                        dateTime = dateTime.AddHours(-dateTime.Hour);
                    }
                }
            }
            return dateTime;
        }


        /// <summary>
        /// Labels a graph bucket: "HH:00" with a leading zero for G_Hour, the date for G_Day, year
        /// and month for G_Month, and for G_Week the start date plus the date six days later. No
        /// culture is passed, so '/' becomes the current culture's date separator. Other types give
        /// an empty string.
        /// </summary>
        string ChangeDateTimeToString(DateTime dateTime, ReportDisplayTypes reportDisplayTypes)
        {
            string str = string.Empty;

            if (reportDisplayTypes == ReportDisplayTypes.G_Hour)
            {
                if (dateTime.Hour >= 10)
                {
                    str = dateTime.Hour + ":00";
                }
                else
                    str = "0" + dateTime.Hour.ToString() + ":00";
            }
            else if (reportDisplayTypes == ReportDisplayTypes.G_Day)
            {
                str = dateTime.ToString(TIME_FORMAT);
            }
            else if (reportDisplayTypes == ReportDisplayTypes.G_Month)
            {
                str = dateTime.ToString(TIME_FORMAT_WITHOUTE_DAY);
            }
            else if (reportDisplayTypes == ReportDisplayTypes.G_Week)
            {
                str = dateTime.ToString(TIME_FORMAT);
                str = str + " - " + dateTime.AddDays(6).ToString(TIME_FORMAT);
            }
            return str;
        }

        public List<CountStatCollection> FillDataToLastAndNextDataSet(List<CountStatCollection> countStatCollectionmCurrent, List<CountStatCollection> countStatCollectionm, DateTime begin, DateTime end)
        {
            for (int i = 0; i < countStatCollectionmCurrent.Count; i++)
            {
                bool isExist = false;
                for (int k = 0; k < countStatCollectionm.Count; k++)
                {
                    if (countStatCollectionm[k].mId == countStatCollectionmCurrent[i].mId)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    CountStatCollection newItem = new CountStatCollection();
                    newItem.mItems = new List<CountStatItem>();
                    newItem.mId = countStatCollectionmCurrent[i].mId;
                    newItem.mBeginTime = begin;
                    newItem.mEndTime = end;
                    newItem.mType = countStatCollectionmCurrent[i].mType;

                    for (int k = 0; k < countStatCollectionmCurrent[i].mItems.Count; k++)
                    {
                        CountStatItem item = new CountStatItem();
                        item.mState = CountState.kNormal;
                        item.mCountIn = 0;
                        item.mCountOut = 0;
                        newItem.mItems.Add(item);
                    }
                    countStatCollectionm.Add(newItem);
                }
            }
            return countStatCollectionm;
        }

        /// <summary>
        /// Runs on the worker thread; names follow collection order, matching the order of lines in
        /// the result.
        /// </summary>
        void GetNameList(List<CountStatCollection> countStatCollection, VideoAnalyticsManager.VideoAnalysticReportKey key)
        {
            m_nameList = new List<string>();
            for (int i = 0; i < countStatCollection.Count; i++)
            {
                m_nameList.Add(m_videoAnalyticsManager.GetLineName(key, countStatCollection[i].mId));
            }
        }

        /// <summary>
        /// Maps a count state to its severity level; any state not listed here counts as normal
        /// (0).
        /// </summary>
        uint ChangeToErrorCodeToErrorLevel(CountState countState) 
        {
            uint error = ERROR_LEVEL_NORMAL;
            if (countState == CountState.kNormal)
            {
                error = ERROR_LEVEL_NORMAL;
            }
            else if (countState == CountState.kLowFrameRate)
            {
                error = ERROR_LEVEL_LOW_FRAME_WAY;
            }
            else if (countState == CountState.kNotInited)
            {
                error = ERROR_LEVEL_NOT_INIT;
            }
            else if (countState == CountState.kTraining)
            {
                error = ERROR_LEVEL_TRAINING;
            }
            return error;
        }

        /// <summary>
        /// Keeps the higher of the running level and the new state's level. Example: training then
        /// not-initialised gives 1 then 3, and the reverse order stays at 3.
        /// </summary>
        uint GetMaxErrorLevel(uint currentErrorLevel, CountState newErrorLevel)
        {
            uint error = ChangeToErrorCodeToErrorLevel(newErrorLevel);
            if (error > currentErrorLevel)
            {
                return error;
            }
            return currentErrorLevel;
        }

        /// <summary>
        /// Writes dt to strFilePath as comma-separated text, replacing any existing file. The
        /// output is four header lines (site, camera, date range, interval), a row of column names,
        /// then one line per data row. Null cells become empty fields and other values are written
        /// as their ToString text. The interval label is set only for R_Day, R_Min and R_Week and
        /// is blank otherwise.
        /// </summary>
        public void CreateCSVFile(DataTable dt, string strFilePath, string siteName, string camName, DateTime beginTime, DateTime endTime, ReportDisplayTypes reportDisplayTypes)
        {
            StreamWriter sw = new StreamWriter(strFilePath, false);
            int iColCount = dt.Columns.Count;

            // The range uses " -" between the two dates, formatted in the invariant culture.
            string str = beginTime.ToString(TIME_FORMAT, m_cultureInfo)
                                 + " -" + endTime.ToString(TIME_FORMAT, m_cultureInfo);


            sw.WriteLine(LangTranslator.Translate("Site name") + " : " + siteName);
            sw.WriteLine(LangTranslator.Translate("Camera name") + " : " + camName);
            sw.WriteLine(LangTranslator.Translate("Datetime range") + " : " + str);

            string strSaveInterval = string.Empty;
            if (reportDisplayTypes == ReportDisplayTypes.R_Day)
            {
                strSaveInterval = LangTranslator.Translate("Day");
            }
            if (reportDisplayTypes == ReportDisplayTypes.R_Min)
            {
                strSaveInterval = LangTranslator.Translate("Min");
            }
            if (reportDisplayTypes == ReportDisplayTypes.R_Week)
            {
                strSaveInterval = LangTranslator.Translate("Week");
            }

            sw.WriteLine(LangTranslator.Translate("Interval") + " : " + strSaveInterval);

            for (int i = 0; i < iColCount; i++)
            {
                sw.Write(dt.Columns[i]);
                if (i < iColCount - 1)
                {
                    sw.Write(",");
                }
            }
            sw.Write(sw.NewLine);

            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < iColCount; i++)
                {
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        sw.Write(dr[i].ToString());
                    }
                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);
            }
            sw.Close();
        }
    }
}
