using System;
using System.Data;

namespace sureRECSetting
{
    /// <summary>
    /// The sites that a sureREC can record, one row per site, as DataContainer reads them from the
    /// site tree. The camera list shows them and is the source the recorders' tables are filled
    /// from by drag and drop.
    /// </summary>
    public class CamListDataSet : DataSet
    {
        private TableCamListDataTable m_tableCamList;

        public CamListDataSet()
        {
            DataSetName = "CamListDataSet";
            m_tableCamList = new TableCamListDataTable();
            Tables.Add(m_tableCamList);
        }

        public TableCamListDataTable TableCamList
        {
            get { return m_tableCamList; }
        }

        /// <summary>
        /// The site whose address is url, or -1 when no listed site has it.
        /// </summary>
        public int CS_getSiteIdByUrl(string url)
        {
            foreach (DataRow row in m_tableCamList.Rows)
            {
                int siteId;
                if (Convert.ToString(row[m_tableCamList.ColUrlColumn]) == url &&
                    int.TryParse(Convert.ToString(row[m_tableCamList.ColSiteIdColumn]), out siteId))
                {
                    return siteId;
                }
            }
            return -1;
        }

        public class TableCamListDataTable : DataTable
        {
            public DataColumn ColSiteIdColumn { get; private set; }
            public DataColumn ColDisplayNameColumn { get; private set; }
            public DataColumn ColUrlColumn { get; private set; }
            public DataColumn ColUsrNameColumn { get; private set; }
            public DataColumn ColPwdColumn { get; private set; }
            public DataColumn ColServerTypeColumn { get; private set; }
            public DataColumn ColSerialColumn { get; private set; }
            public DataColumn ColGroupColumn { get; private set; }

            public TableCamListDataTable()
            {
                TableName = "TableCamList";
                ColSiteIdColumn = Columns.Add("ColSiteId", typeof(string));
                ColDisplayNameColumn = Columns.Add("ColDisplayName", typeof(string));
                ColUrlColumn = Columns.Add("ColUrl", typeof(string));
                ColUsrNameColumn = Columns.Add("ColUsrName", typeof(string));
                ColPwdColumn = Columns.Add("ColPwd", typeof(string));
                ColServerTypeColumn = Columns.Add("ColServerType", typeof(GarraRex.Objects.TxerTypes));
                ColSerialColumn = Columns.Add("ColSerial", typeof(string));
                ColGroupColumn = Columns.Add("ColGroup", typeof(string));
                // One row per site; a site listed twice is refused when it is added.
                PrimaryKey = new DataColumn[] { ColSiteIdColumn };
            }
        }
    }
}
