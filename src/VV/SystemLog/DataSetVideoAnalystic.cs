using System.Data;

namespace VV.SystemLog
{
    /// <summary>
    /// The people-counting report data: one table for the current period, with each line's name
    /// and error level, and one each for the last and next periods, which hold only the counts.
    /// </summary>
    public class DataSetVideoAnalystic : DataSet
    {
        public DataSetVideoAnalystic()
        {
            DataSetName = "DataSetVideoAnalystic";
            Tables.Add(NewTable(VideoAnalysticDatasetManager.TABLE_NAME_CURRENT, true));
            Tables.Add(NewTable("DataTableVideoAnalysticLast", false));
            Tables.Add(NewTable("DataTableVideoAnalysticNext", false));
        }

        private static DataTable NewTable(string name, bool withNameAndError)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("ID", typeof(int));
            if (withNameAndError)
                table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Time", typeof(string));
            table.Columns.Add("CountIn", typeof(uint));
            table.Columns.Add("CountOut", typeof(uint));
            if (withNameAndError)
                table.Columns.Add("Error", typeof(uint));
            return table;
        }
    }

    /// <summary>
    /// The people-counting raw data of up to three lines side by side, with their total, in the
    /// table DataTableVideoAnalysticRaw.
    /// </summary>
    public class DataSetVideoAnalysticRaw : DataSet
    {
        public DataSetVideoAnalysticRaw()
        {
            DataSetName = "DataSetVideoAnalysticRaw";
            DataTable table = new DataTable("DataTableVideoAnalysticRaw");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Time", typeof(string));
            foreach (string column in new string[] { "AllLine", "L1Count", "L2Count", "L3Count" })
            {
                table.Columns.Add(column + "In", typeof(uint));
                table.Columns.Add(column + "Out", typeof(uint));
            }
            foreach (string column in new string[] { "AllLineError", "L1Error", "L2Error", "L3Error" })
                table.Columns.Add(column, typeof(uint));
            Tables.Add(table);
        }
    }
}
