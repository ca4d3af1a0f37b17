/*
 * Holds the shared state of a partial RequestProcessor: file-extension, network-type and limit
 * constants, plus locks, buffers, a zip helper, a report generator and a local SQL CE connection.
 * The constructor builds the helpers and resolves the temp and store paths from m_type. A failure
 * there is logged instead of thrown. CloseLocalDatabase dereferences m_sqlConn directly, so the
 * connection must be assigned before it is called.
 */
using System;
using ProjectGlobal;
using System.Data;
using System.Data.SqlServerCe;
using System.Net.Sockets;
using System.Windows.Forms;
using GarraRex;
using FenriNia;
using static GarraRex.CmsMsg;
using GarraRex.DebugTools;
using LangTranslationLib;
using System.Linq;
using System.Collections.Concurrent;

namespace IC
{
    public partial class RequestProcessor
    {
        private const string SITE_MAP_CUSTOM_IMAGE_NAME = "customImages";

        private const int MAX_KEEP_LOG_DAYS = 183; // (6 months = 183 days)
        private const int EXPIRED_SITE_CHECK_MONTH = 1;

        public const int MAX_CONNECTION = 100;

        public const string REQUEST_EXT = ".xmq";
        public const string RESPONSE_DATA_SET_EXT = ".xmd";
        public const string PUSH_MSG_EXT = ".xmp";
        public const string ZIP_EXT = ".zip";
        public const string ERROR_EXT = ".xmx";
        public const string ACK_EXT = ".xma";
        public const string PDF_EXT = ".pdf";
        public const string XLS_EXT = ".xls";
        public const string BUF_EXT = ".buf";
        public const string TEMP_DIR = "temp/";

        public const string NETWORK_LAN = "LAN";
        public const string NETWORK_BROADBAND = "ADSL";

        private const int ALARM_IMAGE_PAGE_SIZE = 15;

        /// <summary>
        /// Passed to EnvironmentManager.GetTempFilePath in the constructor, so it must hold its
        /// value before construction runs.
        /// </summary>
        public string m_type = "sureSIGHTVV";
        
        System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;

        private const string PATH = @"C:\VMS";

        private object m_logtabledsLock = new object();
        private bool m_isMaintainingLogTables = false;

        /// <summary>
        /// Timestamp pattern down to milliseconds: year, month and day with no separators, then
        /// colon-separated time.
        /// </summary>
        private string m_formatStr = "yyyyMMdd HH:mm:ss:fff";

        private SqlBuilder m_sqlBuilder = new SqlBuilder();

        private object lockobj = new object();

        private IC.Reporting.ReportGeneration m_reportGenerator;

        private SqlCeConnection m_sqlConn;

        private object m_pushLock = new object();
        
        private GarraRex.Zip m_Zip = null;

        private string TemportyPath = null;

        private string StorePath = null;

        public event DataSetReceivedEvent OnDataSetReceivedEvent;

        private int m_push_msg_id = 0;

        private SystemStatus m_systemStatus;
        private byte[] m_buffer;
        private byte[] m_buffer1;
        private int m_count;
        private Parameter m_countp;
        private DataSet m_resultset;

        private string m_file = "";
        private string m_file1 = "";

        private bool m_zip = true;

        private bool m_is2CallBack = false;
        private int m_nm_id;

        private FormUpgradeDatabase m_formUpgradeDatabase;

    public RequestProcessor()
        {
            // Any exception is logged and swallowed, so the object is still built. Fields after
            // the failing step keep their defaults, and m_sqlBuilder keeps its field-initializer
            // instance.
            try
            {
                m_Zip = new GarraRex.Zip();
                m_sqlBuilder = new SqlBuilder();
                // Both paths come from the same call with the same m_type argument.
                TemportyPath = EnvironmentManager.GetTempFilePath(m_type);
                StorePath = EnvironmentManager.GetTempFilePath(m_type);
                m_reportGenerator = new IC.Reporting.ReportGeneration();
                // Subscribing here connects the generator's finished-report event to the handler
                // defined below.
                m_reportGenerator.OnFinishedReportEvent += new IC.Reporting.ReportGeneration.FinishedReportDel(m_reportGenerator_OnFinishedReportEvent);
                m_systemStatus = new SystemStatus();
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e);
            }
        }

        private void InitSiteCheckWarningEventSettings()
        {
            // The flag starts false and only changes if GetSiteCheckWarningEventSettings writes
            // through the ref parameter.
            bool isSiteCheckWrnEvent = false; ;
            GetSiteCheckWarningEventSettings(ref isSiteCheckWrnEvent);

            // Copies the setting into the shared status object so other code reads it from
            // m_systemStatus.
            m_systemStatus.EnableSiteCheckWrnEvent = isSiteCheckWrnEvent;
        }

        void  m_reportGenerator_OnFinishedReportEvent(object sender, string filename)
        {
           
        }

        public void CloseLocalDatabase()
        {
            // m_sqlConn must be non-null here, or this call throws a NullReferenceException.
            m_sqlConn.Close();
        }
    }
}
