using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GarraRex.Objects;
using IC;
using Microsoft.Win32;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// IC.exe started as the README starts it, with the common documents (the README's setup step)
    /// in a registry and a folder of its own, so that it makes a new database file.
    /// </summary>
    public class IcStart : IDisposable
    {
        public readonly string Documents = Path.Combine(Path.GetTempPath(), "icdocs" + Path.GetRandomFileName());
        public readonly bool ShownLoggedIn;

        [DllImport("libuser32.so")]
        private static extern int FindWindow(string className, string title);

        public IcStart()
        {
            string registry = Path.Combine(Documents, "registry");
            string shellFolders = Path.Combine(registry, "LocalMachine", "software", "microsoft", "windows", "currentversion", "explorer", "shell folders");
            Directory.CreateDirectory(shellFolders);
            File.WriteAllText(Path.Combine(shellFolders, "values.xml"),
                "<values>\n<value name=\"Common Documents\" type=\"string\">" + Documents + "</value>\n</values>\n");

            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IC.exe") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (Process ic = Process.Start(start))
            {
                ic.OutputDataReceived += (sender, line) => { };
                ic.BeginOutputReadLine();
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!ShownLoggedIn && !ic.HasExited && DateTime.Now < end)
                {
                    Thread.Sleep(200);
                    ShownLoggedIn = FindWindow(null, "IC - administrator") != 0;
                }
                if (!ic.HasExited)
                    ic.Kill();
                ic.WaitForExit();
            }
        }

        public string Database
        {
            get { return Path.Combine(Documents, "sureSIGHTVV", "VMS.sdf"); }
        }

        private const string SHELL_FOLDERS = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";

        /// <summary>
        /// Points this process's common documents at a test's own folder, holding a copy of the
        /// database the start made; returns the setting it replaces, for RestoreDocuments.
        /// </summary>
        public object UseDocuments(string documents)
        {
            Directory.CreateDirectory(Path.Combine(documents, "sureSIGHTVV"));
            File.Copy(Database, Path.Combine(documents, "sureSIGHTVV", "VMS.sdf"));
            return SetDocuments(documents);
        }

        /// <summary>
        /// Connects the client to the database and logs the user in, as MainForm's login form
        /// does; returns the user's group.
        /// </summary>
        public static string LogIn(VVInfoClient ic, string database, string user = "administrator", string password = "000000")
        {
            bool connected = false;
            string groupID = null;
            ic.OnConnected += sender => connected = true;
            ic.OnUserLoginEvent += (sender, userID, group) => groupID = group;
            ic.ConnectLocalDatabase(database, "");
            Shown.WaitFor(() => connected);
            ic.UserLogin(user, password);
            Shown.WaitFor(() => groupID != null);
            return groupID;
        }

        public static object SetDocuments(string documents)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SHELL_FOLDERS))
            {
                object previous = key.GetValue("Common Documents");
                key.SetValue("Common Documents", documents);
                return previous;
            }
        }

        /// <summary>Puts the common documents setting back and deletes the test's folder.</summary>
        public static void RestoreDocuments(object previous, string documents)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SHELL_FOLDERS))
            {
                if (previous == null)
                    key.DeleteValue("Common Documents", false);
                else
                    key.SetValue("Common Documents", previous);
            }
            try { Directory.Delete(documents, true); } catch (IOException) { }
        }

        public void Dispose()
        {
            try { Directory.Delete(Documents, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A test class whose tests each run on a copy of the database that IC's start made, with the
    /// common documents of this process pointed at a folder of the test's own.
    /// </summary>
    public abstract class OwnDocuments : IDisposable, IClassFixture<IcStart>
    {
        protected readonly string m_documents = Path.Combine(Path.GetTempPath(), "vvdocs" + Path.GetRandomFileName());
        private readonly object m_previousDocuments;

        protected OwnDocuments(IcStart start)
        {
            m_previousDocuments = start.UseDocuments(m_documents);
        }

        public virtual void Dispose()
        {
            IcStart.RestoreDocuments(m_previousDocuments, m_documents);
        }
    }

    /// <summary>
    /// IC's start, then its client on a copy of the database that the start made, with the common
    /// documents of this process pointed at a folder of each test's own.
    /// </summary>
    [Collection("Forms")]
    public class IcProgramTests : IDisposable, IClassFixture<IcStart>
    {
        private readonly IcStart m_start;
        private readonly string m_documents = Path.Combine(Path.GetTempPath(), "icdocs" + Path.GetRandomFileName());
        private readonly object m_previousDocuments;

        public IcProgramTests(IcStart start)
        {
            m_start = start;
            Directory.CreateDirectory(Path.Combine(m_documents, "sureSIGHTVV"));
            if (File.Exists(start.Database))
                File.Copy(start.Database, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));
            m_previousDocuments = IcStart.SetDocuments(m_documents);
        }

        public void Dispose()
        {
            IcStart.RestoreDocuments(m_previousDocuments, m_documents);
        }

        /// <summary>
        /// IC.exe makes the database file from the two scripts, logs the administrator in and
        /// shows its window.
        /// </summary>
        [Fact]
        public void IcExeCreatesTheDatabaseAndLogsTheAdministratorIn()
        {
            Assert.True(m_start.ShownLoggedIn);
            Assert.True(File.Exists(m_start.Database));
        }

        /// <summary>
        /// IC's request thread and VV's window thread read the documents folder at the same time,
        /// as they do while the support files are made; each read gives the folder.
        /// </summary>
        [Fact]
        public void DocumentsFolderReadByTwoThreadsAtOnceIsAlwaysTheFolder()
        {
            int wrong = 0;
            var requestThread = new Thread(() =>
            {
                for (int i = 0; i < 3000; i++)
                    if (IC.EnvironmentManager.GetCommonDocumentsPath() != m_documents) Interlocked.Increment(ref wrong);
            });
            requestThread.Start();
            for (int i = 0; i < 3000; i++)
                if (VV.EnvironmentManager.GetCommonDocumentsPath() != m_documents) Interlocked.Increment(ref wrong);
            requestThread.Join();
            Assert.Equal(0, wrong);
        }

        /// <summary>
        /// A wrong password is refused with IC's own error, and the client stays logged out.
        /// </summary>
        [Fact]
        public void WrongPasswordIsRefusedWithTheLoginError()
        {
            VVInfoClient ic = Connect();
            int errorCode = 0;
            string message = null;
            ic.OnErrorReceivedEvent += (sender, code, text) => { errorCode = code; message = text; };
            try
            {
                ic.UserLogin("administrator", "111111");
                Shown.WaitFor(() => errorCode != 0);

                Assert.Equal(GarraRex.ErrorCode.USER_LOGIN_FAILED, errorCode);
                Assert.Equal(GarraRex.Helper.ParseErrorCode(GarraRex.ErrorCode.USER_LOGIN_FAILED), message);
                Assert.Equal((int)ReturnCode.eUSER_NOT_LOGIN, ic.GetSite(new VVInfoClient.SiteReceivedEvent((s, sites) => { })));
            }
            finally
            {
                ic.DisconnectLocalDatabase();
            }
        }

        /// <summary>
        /// A site added through the client is stored by the request processor, and once the group
        /// holds a right to its camera, the group's sites read back hold it.
        /// </summary>
        [Fact]
        public void AddedSiteComesBackWithTheGroupsSites()
        {
            VVInfoClient ic = Connect();
            string groupId = null;
            ic.OnUserLoginEvent += (sender, user, group) => groupId = group;
            try
            {
                ic.UserLogin("administrator", "000000");
                Shown.WaitFor(() => groupId != null);

                string newSiteId = null;
                ic.OnSiteInsertedEvent += (sender, id) => newSiteId = id;
                var site = new SiteObj { Name = "Front gate", Phone = "127.0.0.1:5000", Serial_Num = "GX0001", Password = "1234", CustomerID = "1" };
                Assert.True(ic.AddSite(site) > 0);
                Shown.WaitFor(() => newSiteId != null);

                // a group sees the sites it holds a camera right to
                ic.AddCameraAccess_Ctrl(newSiteId, groupId, 0);
                SiteObj[] received = null;
                VVInfoClient.SiteReceivedEvent callback = (sender, sites) => received = sites;
                ic.OnSiteReceivedEvent += callback;
                Assert.True(ic.GetSite(callback) > 0);
                Shown.WaitFor(() => received != null);

                SiteObj stored = Assert.Single(received);
                Assert.Equal("Front gate", stored.Name);
                Assert.Equal(Convert.ToInt32(newSiteId), Convert.ToInt32(stored.SiteID));
            }
            finally
            {
                ic.DisconnectLocalDatabase();
            }
        }

        /// <summary>
        /// A people-counting record of a site is not shown to a group that holds no camera right
        /// at all.
        /// </summary>
        [Fact]
        public void PeopleCountingLogOfASiteIsHiddenFromAGroupWithoutCameraRights()
        {
            string database = Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf");
            using (var cn = new SqlCeConnection(String.Format("DataSource=\"{0}\"", database)))
            {
                cn.Open();
                var site = new SqlCeCommand("INSERT INTO Site (Serial_Num, Reg_Code, Name) VALUES (@serial, '', 'Front gate')", cn);
                site.Parameters.AddWithValue("@serial", "GX0001");
                site.ExecuteNonQuery();
                var log = new SqlCeCommand("INSERT INTO PeoCountLog (SerialNo, CenterDateTime, Status, CamID) VALUES (@serial, @time, 0, 0)", cn);
                log.Parameters.AddWithValue("@serial", "GX0001");
                log.Parameters.AddWithValue("@time", DateTime.Now);
                log.ExecuteNonQuery();

                var parameters = new System.Collections.ArrayList
                {
                    new GarraRex.CmsMsg.Parameter("StartDateTime", "20000101 00:00:00"),
                    new GarraRex.CmsMsg.Parameter("EndDateTime", "20991231 23:59:59"),
                    new GarraRex.CmsMsg.Parameter("CurrentLoginGroup", "1"),
                    new GarraRex.CmsMsg.Parameter("SortOrder", "CenterDateTime ASC"),
                };
                DataSet logs = new IC.Reporting.ReportGeneration().GetPeopleCountingLog(parameters, cn);

                Assert.Empty(logs.Tables["PeoCountLog"].Rows);
            }
        }

        /// <summary>
        /// A site's alarm images are read page by page, fifteen to a page, with the count of all
        /// of them.
        /// </summary>
        [Fact]
        public void AlarmImagesOfASiteAreReadPageByPage()
        {
            string database = Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf");
            using (var cn = new SqlCeConnection(String.Format("DataSource=\"{0}\"", database)))
            {
                cn.Open();
                for (int i = 0; i < 17; i++)
                    new SqlCeCommand("INSERT INTO AlarmImage (Site_ID, Camera, Status) VALUES (7, 1, 0)", cn).ExecuteNonQuery();
                var processor = new RequestProcessor();
                typeof(RequestProcessor).GetField("m_sqlConn", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(processor, cn);

                int count;
                var parameters = new System.Collections.ArrayList { new GarraRex.CmsMsg.Parameter("Site_ID", "7"), new GarraRex.CmsMsg.Parameter("PageNum", "2") };
                DataSet page = processor.getAlarmImage(parameters, new GarraRex.CmsMsg(), out count);

                Assert.Equal(17, count);
                var xml = new StringWriter();
                page.Tables["AlarmImage"].WriteXml(xml);
                var sent = new DataSet();
                sent.ReadXml(new StringReader(xml.ToString()));
                Assert.Equal(2, sent.Tables[0].Rows.Count);
            }
        }

        /// <summary>
        /// A patrol site list that arrives while no patrol schedule is pending raises nothing.
        /// </summary>
        [Fact]
        public void PatrolSiteListWithNoScheduleWaitingRaisesNothing()
        {
            var ic = new VVIC("sureSIGHTVV");
            bool raised = false;
            ic.OnSiteMatrixPatrolViewListReceivedEvent += (sender, schedule) => raised = true;
            typeof(VVIC).GetMethod("m_vvresProcessor_OnSiteMatrixPatrolSiteListReceivedEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(ic, new object[] { null, new System.Collections.Generic.List<PatrolList>() });
            Assert.False(raised);
        }

        /// <summary>
        /// A site's log report first counts the rows of the site's event, error and connection
        /// logs in the time range.
        /// </summary>
        [Fact]
        public void SiteLogReportCountsTheSiteLogs()
        {
            string database = Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf");
            using (var cn = new SqlCeConnection(String.Format("DataSource=\"{0}\"", database)))
            {
                cn.Open();
                object count = typeof(IC.Reporting.ReportGeneration).GetMethod("getSiteLogCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(new IC.Reporting.ReportGeneration(), new object[] { SiteWithLogs(cn, SiteFilter.NIL), cn, "repSiteLog" });

                Assert.Equal(3, count);
            }
        }

        /// <summary>A site's log asked for with the events filter holds the site's events only.</summary>
        [Fact]
        public void SiteLogFilteredToEventsHoldsTheEvents()
        {
            string database = Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf");
            using (var cn = new SqlCeConnection(String.Format("DataSource=\"{0}\"", database)))
            {
                cn.Open();
                DataSet logs;
                int count;
                int result = new IC.Reporting.ReportGeneration().GetLog(out logs, cn, "getSiteLog", SiteWithLogs(cn, SiteFilter.Events), out count);

                Assert.Equal(0, result);
                Assert.Equal(1, count);
                Assert.Equal(1, logs.Tables[0].Rows.Count);
            }
        }

        /// <summary>A site's log report of more rows than a page on screen holds is made.</summary>
        [Fact]
        public void SiteLogReportOfMoreRowsThanAScreenPageIsMade()
        {
            string database = Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf");
            using (var cn = new SqlCeConnection(String.Format("DataSource=\"{0}\"", database)))
            {
                cn.Open();
                var parameters = SiteWithLogs(cn, SiteFilter.NIL);
                string site = ((GarraRex.CmsMsg.Parameter)parameters[0]).value;
                for (int i = 0; i < 500; i++)
                    new SqlCeCommand("INSERT INTO Conn_OpLog (Site_ID, CenterDateTime) VALUES (" + site + ", '20200101 13:00:00')", cn).ExecuteNonQuery();
                parameters.Add(new GarraRex.CmsMsg.Parameter("PageNum", "1"));

                Assert.Equal(0, new IC.Reporting.ReportGeneration().GetLogFile(cn, "repSiteLog", parameters, Path.Combine(m_documents, "report")));
            }
        }

        /// <summary>
        /// A new site with one row in each of its event, error and connection logs; returns the
        /// parameters of a request for that site's log of that day, with the filter given.
        /// </summary>
        private static System.Collections.ArrayList SiteWithLogs(SqlCeConnection cn, SiteFilter filter)
        {
            new SqlCeCommand("INSERT INTO Site (Serial_Num, Reg_Code, Name) VALUES ('GX0001', '', 'Front gate')", cn).ExecuteNonQuery();
            var sites = new DataSet();
            new SqlCeDataAdapter("SELECT MAX(Site_ID) FROM Site", cn).Fill(sites);
            string site = sites.Tables[0].Rows[0][0].ToString();
            foreach (string log in new[] { "EventLog", "ErrorLog", "Conn_OpLog" })
                new SqlCeCommand("INSERT INTO " + log + " (Site_ID, CenterDateTime) VALUES (" + site + ", '20200101 12:00:00')", cn).ExecuteNonQuery();
            return new System.Collections.ArrayList
            {
                new GarraRex.CmsMsg.Parameter("Site_ID", site),
                new GarraRex.CmsMsg.Parameter("StartDateTime", "20200101 00:00:00"),
                new GarraRex.CmsMsg.Parameter("EndDateTime", "20200102 00:00:00"),
                new GarraRex.CmsMsg.Parameter("Filter", ((int)filter).ToString()),
            };
        }

        /// <summary>
        /// A database of an older version is upgraded on the first connection: it then holds the
        /// program's version.
        /// </summary>
        [Fact]
        public void OlderDatabaseIsUpgradedToTheProgramsVersion()
        {
            string database = Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf");
            using (var cn = new SqlCeConnection(String.Format("DataSource=\"{0}\"", database)))
            {
                cn.Open();
                new SqlCeCommand("UPDATE Version SET DBVersion = '1.50.00'", cn).ExecuteNonQuery();
            }
            ICControl.IsConnectedDatabaseBefore = false;
            Connect().DisconnectLocalDatabase();

            using (var cn = new SqlCeConnection(String.Format("DataSource=\"{0}\"", database)))
            {
                cn.Open();
                var version = new DataSet();
                new SqlCeDataAdapter("SELECT DBVersion FROM Version", cn).Fill(version);
                Assert.Equal(ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS, version.Tables[0].Rows[0][0].ToString().TrimEnd(' '));
            }
        }

        /// <summary>
        /// A folder moved into a folder made after it stays inside that folder, both in the
        /// group's tree that the client builds and in the folder tree that VV's save dialog shows.
        /// </summary>
        [Fact]
        public void FolderMovedIntoALaterFolderStaysInsideIt()
        {
            VVInfoClient ic = Connect();
            string groupId = null, made = null, tree = null;
            VideoViewNode[] nodes = null;
            ic.OnUserLoginEvent += (sender, user, group) => groupId = group;
            ic.OnGroupVideoViewInsertedEvent += (sender, id) => made = id;
            ic.OnGroupVideoViewReceivedEvent += (sender, received) => nodes = received;
            ic.OnGroupVideoViewTreeViewReceivedEvent += (sender, received) => tree = Describe(received.Nodes);
            try
            {
                ic.UserLogin("administrator", "000000");
                Shown.WaitFor(() => groupId != null);
                Func<string, string> folder = name =>
                {
                    made = null;
                    ic.AddGroupTreeNode(name, VideoViewNodeType.Folder, "0", groupId);
                    Shown.WaitFor(() => made != null);
                    return made;
                };
                string inner = folder("Inner"), outer = folder("Outer");
                ic.UpdateGroupTreeNode(inner, "Inner", VideoViewNodeType.Folder, outer, groupId);
                ic.requestGroupTree(groupId);
                Shown.WaitFor(() => tree != null);

                Assert.Equal("Outer(Inner())", tree);
                var folders = new TreeNode();
                new CommonClass.SiteTreeViewManager(ic).BuildTreeViewWithFolderNodesOnly(nodes, folders, CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews);
                Assert.Equal("Outer(Inner())", Describe(folders.Nodes));
            }
            finally
            {
                ic.DisconnectLocalDatabase();
            }
        }

        private static string Describe(TreeNodeCollection nodes)
        {
            return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + "(" + Describe(n.Nodes) + ")"));
        }

        /// <summary>
        /// A file the server sends again, now shorter, replaces the copy saved from the first.
        /// </summary>
        [Fact]
        public void FileReceivedAgainShorterReplacesTheSavedCopy()
        {
            var processor = new VVResProcessor();
            processor.SetStartUpPath(m_documents);
            processor.ResponseProcessing(@"GroupVideoView\view_1.xml", System.Text.Encoding.ASCII.GetBytes("<View Name=\"Entrance and car park\"/>"));
            processor.ResponseProcessing(@"GroupVideoView\view_1.xml", System.Text.Encoding.ASCII.GetBytes("<View Name=\"Entrance\"/>"));

            Assert.Equal("<View Name=\"Entrance\"/>", File.ReadAllText(Path.Combine(m_documents, "temp", "view_1.xml")));
        }

        /// <summary>A client of the program's type connected to the local database, as MainForm connects it.</summary>
        private VVInfoClient Connect()
        {
            var ic = new VVInfoClient("sureSIGHTVV", 0);
            bool connected = false;
            ic.OnConnected += sender => connected = true;
            ic.ConnectLocalDatabase(Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"), "");
            Shown.WaitFor(() => connected);
            return ic;
        }

    }
}
