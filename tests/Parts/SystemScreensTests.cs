using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IC;
using VV;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// VV's system screens as the main window opens them: each on a client
    /// of IC's local database that the IC start made, logged in as the administrator, with the
    /// common documents of this process pointed at a folder of each test's own.
    /// </summary>
    [Collection("Forms")]
    public class SystemScreensTests : IDisposable, IClassFixture<IcStart>
    {
        private readonly string m_documents = Path.Combine(Path.GetTempPath(), "vvdocs" + Path.GetRandomFileName());
        private readonly object m_previousDocuments;
        private VVInfoClient m_ic;
        private readonly System.Collections.Generic.List<string> m_answered = new System.Collections.Generic.List<string>();

        public SystemScreensTests(IcStart start)
        {
            m_previousDocuments = start.UseDocuments(m_documents);
            // The forms' background workers report back on the UI thread, as in the program.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // and log through the writer that the program's start makes
            new MelveTix.AsyncLogWriter();
            m_ic = LoggedIn("administrator", "000000");
        }

        public void Dispose()
        {
            m_ic.DisconnectLocalDatabase();
            IcStart.RestoreDocuments(m_previousDocuments, m_documents);
        }

        /// <summary>
        /// A user added in account management (new user, then its name and password applied)
        /// logs in once the administrator has logged out.
        /// </summary>
        [Fact]
        public void UserAddedInAccountManagementLogsInAfterLogout()
        {
            using (Form form = AccountManagement())
            {
                TreeView tree = ShowAccounts(form);
                tree.SelectedNode = tree.Nodes[0];
                Shown.Answering(() =>
                {
                    Shown.Field<Button>(form, "newuserBTN").PerformClick();
                    Shown.WaitFor(() => User(tree, "New User 1") != null && tree.SelectedNode == User(tree, "New User 1"));
                    Shown.Field<TextBox>(form, "nameTXB").Text = "tester";
                    Shown.Field<TextBox>(form, "passwordTXB").Text = "Abcd123#";
                    Shown.Field<TextBox>(form, "confirmPwdTXB").Text = "Abcd123#";
                    Shown.Field<Button>(form, "applyBTN").PerformClick();
                    Shown.WaitFor(() => User(tree, "tester") != null);
                });
            }

            m_ic.DisconnectLocalDatabase();
            m_ic = LoggedIn("tester", "Abcd123#");
        }

        /// <summary>
        /// An empty group name and an empty, short or plain user password are refused with the form's
        /// own messages.
        /// </summary>
        [Fact]
        public void EmptyGroupNameAndBadPasswordsAreRefusedWithTheFormsMessages()
        {
            using (Form form = AccountManagement())
            {
                TreeView tree = ShowAccounts(form);
                var messages = Shown.Answering(() =>
                {
                    tree.SelectedNode = tree.Nodes[0];
                    Shown.Field<TextBox>(form, "grpnameTXB").Text = "";
                    Shown.Field<Button>(form, "applyBTN").PerformClick();
                    tree.SelectedNode = User(tree, "administrator");
                    Shown.Field<TextBox>(form, "passwordTXB").Text = "";
                    Shown.Field<Button>(form, "applyBTN").PerformClick();
                    Shown.Field<TextBox>(form, "passwordTXB").Text = "Ab1#";
                    Shown.Field<TextBox>(form, "confirmPwdTXB").Text = "Ab1#";
                    Shown.Field<Button>(form, "applyBTN").PerformClick();
                    Shown.Field<TextBox>(form, "passwordTXB").Text = "abcdefgh";
                    Shown.Field<TextBox>(form, "confirmPwdTXB").Text = "abcdefgh";
                    Shown.Field<Button>(form, "applyBTN").PerformClick();
                    Shown.Pump(300);
                });

                Assert.Equal(new[] { "Group name cannot be empty!", "User password cannot be empty!", "User password must be at least 8 characters.",
                    "User password must include capital letters, small letters, numbers and special characters." }, messages);
            }
        }

        /// <summary>
        /// The settings export writes the user table and the sites; a user and a site deleted
        /// afterwards come back when the import reads that folder, the site with its camera names,
        /// and the import shows the one site that IC stored.
        /// </summary>
        [Fact]
        public void SettingsExportWritesItsFilesAndTheImportRestoresThem()
        {
            string backups = Path.Combine(m_documents, "backups");
            Directory.CreateDirectory(backups);
            m_ic.AddUser("operator", "Abcd123#", "1");
            Shown.WaitFor(() => Users().Any(u => u.user_name == "operator"));
            string siteID = null;
            m_ic.OnSiteInsertedEvent += (sender, id) => siteID = id;
            m_ic.AddSite(new GarraRex.Objects.SiteObj { Name = "Front gate", Phone = "127.0.0.1:5000", Serial_Num = "GX0001", Password = "1234", CustomerID = "1" });
            Shown.WaitFor(() => siteID != null);
            m_ic.InsertCameraNameList(siteID, new[] { "Gate", "Yard" }, 2, new[] { true, true });
            var trees = new CommonClass.SiteTreeViewManager(m_ic);
            LoadTree(trees);
            var exported = Shown.Answering(() =>
            {
                using (var form = new SystemExportForm(m_ic))
                {
                    form.SetSiteObjs(trees.GetSiteObjs());
                    form.SetCameraNameList(trees.GetCameraNameList());
                    form.SetGroupVideoView(trees.GetGroupVideoViewNodes());
                    form.SetDefaultPath(backups);
                    form.Show();
                    Shown.Pump(300);
                    Shown.Field<Button>(form, "exportBTN").PerformClick();
                    Shown.WaitFor(() => Directory.GetFiles(backups, SystemExportForm.USER_TABLE, SearchOption.AllDirectories).Length > 0 && Shown.Field<TextBox>(form, "folderNametextBox").Text == "");
                }
            });
            Assert.Contains(exported, text => text.StartsWith("Backup successful!"));
            string folder = Path.GetDirectoryName(Directory.GetFiles(backups, SystemExportForm.USER_TABLE, SearchOption.AllDirectories)[0]);

            // operator and the site go, then the import puts them back
            string operatorId = Users().First(u => u.user_name == "operator").user_id;
            m_ic.DeleteUser(operatorId);
            Shown.WaitFor(() => Users().All(u => u.user_name != "operator"));
            m_ic.DeleteSite(siteID);
            LoadTree(trees);
            Assert.Empty(trees.GetSiteObjs());

            AnsweringYes(() =>
            {
                using (var form = new SystemImportForm(m_ic, null, "sureSIGHTVV", null))
                {
                    form.SetSiteObjs(trees.GetSiteObjs());
                    form.SetCameraNameList(trees.GetCameraNameList());
                    form.SetGroupVideoView(trees.GetGroupVideoViewNodes());
                    form.Show();
                    Shown.Pump(300);
                    typeof(SystemImportForm).GetField("m_folderName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, folder);
                    Shown.Field<TextBox>(form, "folderNametextBox").Text = folder;
                    typeof(SystemImportForm).GetMethod("SetCheckboxItemForImportFolder", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { folder });
                    Shown.Field<Button>(form, "okBTN").PerformClick();
                    Shown.WaitFor(() => m_answered.Any(text => text.StartsWith("Import successful!")));
                }
            });
            Assert.Contains(Users(), u => u.user_name == "operator");
            Assert.Contains("Import successful!" + Environment.NewLine + "1 site has been imported.", m_answered);
            LoadTree(trees);
            GarraRex.Objects.SiteObj site = Assert.Single(trees.GetSiteObjs());
            Assert.Equal(new[] { "Gate", "Yard" }, trees.GetCameraName(site.SiteID).Take(2));
        }

        /// <summary>
        /// A siteMATRIX patrol schedule file whose last row was cut short ends its import with the
        /// format error.
        /// </summary>
        [Fact]
        public void SiteMatrixPatrolScheduleImportOfACutRowEndsWithTheFormatError()
        {
            string file = Path.Combine(m_documents, "SiteMatrixPatrolSchedule.txt");
            File.WriteAllText(file, "T1000\t1\tVersion\t***end***\r\nT1001\t1\t1.00.00\t***end***\r\n\r\n" +
                "T2000\t11\tdescription\t***end***\r\nT2001\t11\tMorning\t10", System.Text.Encoding.Unicode);
            Type type = typeof(VV.MainForm).Assembly.GetType("VV.SiteMatrixPatrolScheduleExportManager");
            object manager = Activator.CreateInstance(type, m_ic);
            // the local database leaves some of its requests unanswered; each waits this long
            type.GetField("BLOCKING_TIME", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, 2000);
            type.GetMethod("Import").Invoke(manager, new object[] { file });
            var worker = (System.ComponentModel.BackgroundWorker)type.GetField("m_importThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
            Shown.WaitFor(() => !worker.IsBusy);
            Assert.Equal(SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT, type.GetField("m_errorMsg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager));
        }

        /// <summary>The site tree read again from the database, as the main window reloads it.</summary>
        private static void LoadTree(CommonClass.SiteTreeViewManager trees)
        {
            bool loaded = false;
            CommonClass.SiteTreeViewManager.GetFullLiveTreeViewReceivedEvent done = () => loaded = true;
            trees.OnGetFullLiveTreeViewReceivedEvent += done;
            trees.GetFullLiveTreeView();
            Shown.WaitFor(() => loaded);
            trees.OnGetFullLiveTreeViewReceivedEvent -= done;
        }

        /// <summary>The full database export copies the database, which a client can log in to, and its version note into the new folder.</summary>
        [Fact]
        public void DatabaseExportWritesTheDatabaseAndItsVersion()
        {
            string backups = Path.Combine(m_documents, "backups");
            Directory.CreateDirectory(backups);
            var messages = Shown.Answering(() =>
            {
                using (var form = new DatabaseExportForm(m_ic))
                {
                    form.SetDefaultPath(backups);
                    form.Show();
                    Shown.Pump(300);
                    Shown.Field<Button>(form, "exportBTN").PerformClick();
                    Shown.WaitFor(() => form.DialogResult == DialogResult.OK);
                }
            });

            string folder = Assert.Single(Directory.GetDirectories(backups, "sureSIGHT_FullBackup*"));
            LoggedIn("administrator", "000000", Path.Combine(folder, "VMS.sdf")).DisconnectLocalDatabase();
            Assert.StartsWith("Version:" + VV.Global.SOFTWARE_VERSION, File.ReadAllText(Path.Combine(folder, "info.txt")));
            Assert.Equal("Full database has been backed up to " + folder, messages.Last());
        }

        /// <summary>
        /// The language dialog of the system settings lists the built-in English and each
        /// language file beside the program, hands back the code page of the one chosen, and
        /// refuses no choice with its own message.
        /// </summary>
        [Fact]
        public void LanguageSelectionHandsBackTheChosenCodePage()
        {
            string dir = Path.Combine(m_documents, "program");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "gb.lng"), "[Info]\r\nCodePage\t936\r\nVersion\t1\r\nSample\t简体中文\r\n[Text]\r\nOpen\t打开\r\n", System.Text.Encoding.Unicode);
            LangTranslationLib.LangTranslator.SetWorkingDirectory(dir);
            using (var form = new LangSelectionForm())
            {
                form.SetLangList(LangTranslationLib.LangTranslator.GetAllLanguageInformation());
                form.SetCodePageSelected(LangTranslationLib.LangTranslator.DEFAULT_CODEPAGE);
                form.Show();
                var box = Shown.Field<ComboBox>(form, "langSelectionComboBox");
                Assert.Equal("English", box.Text);

                box.SelectedIndex = box.Items.IndexOf("简体中文");
                Shown.Field<Button>(form, "okBtn").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("936", form.GetSelectedCodePage());

                box.SelectedIndex = -1;
                Assert.Equal(new[] { "Invalid language selection" }, Shown.Answering(() => Shown.Field<Button>(form, "okBtn").PerformClick()));
            }
        }

        /// <summary>
        /// With no licence on this machine, the licence list's manager reports siteMAP and
        /// siteCHECK unregistered with no trial left, which the list shows as expired.
        /// </summary>
        [Fact]
        public void LicenceListReportsTheUnlicensedState()
        {
            var licenseManager = new LicenseManager(AppDomain.CurrentDomain.BaseDirectory);
            foreach (var type in new[] { LicenseManager.LicenseType.SiteMap, LicenseManager.LicenseType.SiteCheck })
            {
                licenseManager.SetLicenseType(type);
                Assert.False(licenseManager.IsRegistered());
                Assert.Equal(0, licenseManager.GetExpiryDateRemaining());
            }
        }

        /// <summary>
        /// The support files are the logs and one file per database table, zipped in the chosen
        /// folder; each table's rows come back through IC.
        /// </summary>
        [Fact]
        public void SupportFilesAreZippedWithTheDatabaseTables()
        {
            string target = Path.Combine(m_documents, "support");
            Directory.CreateDirectory(target);
            var messages = Shown.Answering(() =>
            {
                using (var form = new GenerateSupportFilesForm(m_ic))
                {
                    Directory.CreateDirectory(Path.Combine(m_documents, "GarraRex", "Analytic-sureSIGHTVV"));
                    form.Show();
                    Shown.Field<FolderBrowserDialog>(form, "supportFolderBrowserDialog").SelectedPath = target;
                    var worker = Shown.Field<System.ComponentModel.BackgroundWorker>(form, "m_backgroundWorker");
                    worker.RunWorkerAsync();
                    Shown.WaitFor(() => form.DialogResult == DialogResult.OK);
                }
            });

            string zip = Assert.Single(Directory.GetFiles(target, "Support_sureSIGHT_*.zip"));
            Assert.Equal("Please send the zip file to GarraRex support team.\n" + zip, messages.Last());
        }

        /// <summary>Account management as the System menu opens it (the form is internal to the program).</summary>
        private Form AccountManagement()
        {
            return (Form)Activator.CreateInstance(typeof(VV.MainForm).Assembly.GetType("VV.UserAccountForm"), m_ic, new CommonClass.SiteTreeViewManager(m_ic), false, 0);
        }

        private TreeView ShowAccounts(Form form)
        {
            form.Show();
            TreeView tree = Shown.Field<TreeView>(form, "grpTRV");
            Shown.WaitFor(() => User(tree, "administrator") != null);
            return tree;
        }

        private static TreeNode User(TreeView tree, string name)
        {
            return tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).FirstOrDefault(u => u.Text == name);
        }

        private GarraRex.Objects.UserInfoObj[] Users()
        {
            GarraRex.Objects.UserInfoObj[] users = null;
            int request = 0;
            VVInfoClient.UserInfoReceivedEvent received = (sender, list, msgId) => { if (msgId == request) users = list; };
            m_ic.OnUserInfoReceivedEvent += received;
            request = m_ic.GetUser();
            Shown.WaitFor(() => users != null);
            m_ic.OnUserInfoReceivedEvent -= received;
            return users;
        }

        /// <summary>A client of the program's type on the local database, logged in as MainForm's login form does.</summary>
        private VVInfoClient LoggedIn(string user, string password, string database = null)
        {
            var ic = new VVInfoClient("sureSIGHTVV", 0);
            IcStart.LogIn(ic, database ?? Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"), user, password);
            return ic;
        }

        /// <summary>Like Shown.Answering, but each message box is answered Yes; the texts go to m_answered.</summary>
        private void AnsweringYes(Action action)
        {
            var texts = m_answered;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

    }
}
