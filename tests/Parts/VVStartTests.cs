using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// VV's start as Program runs it: the main form and the login form it shows, and a job run from
    /// the main form, on a copy of the database that IC's start made, in common documents of each
    /// test's own.
    /// </summary>
    [Collection("Forms")]
    public class VVStartTests : OwnDocuments
    {
        public VVStartTests(IcStart start) : base(start)
        {
        }

        /// <summary>
        /// The shown main window asks for a login; the administrator of IC's first records logs in,
        /// the login chain ends with the site tree holding the first records' site group, and
        /// System/Exit, once confirmed, closes the window and ends the program's message loop.
        /// </summary>
        [Fact]
        public void AdministratorLogsInToTheMainWindowAndExitClosesIt()
        {
            var form = new VV.MainForm();
            string firstSiteNode = null;
            bool timedOut = false;
            using (Answer(LoginShown, login => LogIn(login, "000000")))
            using (Answer(() => (bool)Shown.Field<object>(form, "m_isUserLogined") ? form : null, main =>
            {
                firstSiteNode = ((TreeView)Shown.Field<object>(main, "liveSiteSelectionTreeViewTreeView")).Nodes[0].Text;
                ((ToolStripMenuItem)Shown.Field<object>(main, "systemExitToolStripMenuItem")).PerformClick();
            }))
            using (Answer(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.OfType<Button>().Any(b => b.Text == "Yes")),
                box => box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick()))
            using (Answer(() => form, main =>
            {
                timedOut = true;
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    open.Close();
                Application.ExitThread();
            }, false, 60000))
            {
                Application.Run(form);
            }

            Assert.Equal("Sites", firstSiteNode);
            Assert.False(timedOut);
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// Recording enabled from the main window: a click on the connected site's recording
        /// button asks the recorder for its disk and recording info and opens the recording
        /// settings; once confirmed, the recorder records the site's camera and the button's status
        /// says so.
        /// </summary>
        [Fact]
        public void RecordingEnabledFromTheMainWindowShowsItsStatus()
        {
            string status = null;
            RunWithASite(main => ((ToolStripButton)Shown.Field<object>(main, "toolStripButtonSiteRec")).Visible, (main, siteID) =>
            {
                using (Answer(() => Application.OpenForms.OfType<VV.RemoteRecordingSettingsForm>().FirstOrDefault(), settings => ((Button)Shown.Field<object>(settings, "okBtn")).PerformClick()))
                {
                    ((ToolStripButton)Shown.Field<object>(main, "toolStripButtonSiteRec")).PerformClick();
                    Shown.WaitFor(() => ((CheckBox)Shown.Field<object>(main, "recordingStatusCheckBox")).Checked);
                }
                status = ((ToolStripButton)Shown.Field<object>(main, "toolStripButtonSiteRec")).ToolTipText;
            });

            Assert.Equal("Manual Recording: Started\r\nCamera(s): 1 ", status);
        }

        /// <summary>
        /// The main window with the administrator logged in and a site of one camera (or the
        /// cameras given) stored as the add-site dialog's OK stores it and connected; once ready
        /// holds, the job runs on it, then System/Exit, confirmed, ends the program. What the job
        /// throws is thrown here.
        /// </summary>
        internal static void RunWithASite(Func<VV.MainForm, bool> ready, Action<VV.MainForm, string> job, int cameras = 1)
        {
            var form = new VV.MainForm();
            string siteID = null;
            Exception failed = null;
            using (Answer(LoginShown, login => LogIn(login, "000000")))
            using (Answer(() => (bool)Shown.Field<object>(form, "m_isUserLogined") ? form : null, main => StoreSite(form, id => siteID = id)))
            using (Answer(() => siteID != null ? form : null, main => ShowSite(form, siteID, cameras, true)))
            using (Answer(() => siteID != null && ready(form) ? form : null, main =>
            {
                try { job(form, siteID); }
                catch (Exception e) { failed = e; }
                ((ToolStripMenuItem)Shown.Field<object>(main, "systemExitToolStripMenuItem")).PerformClick();
            }))
            using (Answer(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.OfType<Button>().Any(b => b.Text == "Yes")),
                box => box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick()))
            using (Answer(() => form, main =>
            {
                failed = failed ?? new TimeoutException("the main window was still open after a minute");
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    open.Close();
                Application.ExitThread();
            }, false, 60000))
            {
                Application.Run(form);
            }
            if (failed != null)
                throw new Xunit.Sdk.XunitException(failed.ToString());
        }

        /// <summary>
        /// The site the jobs run on (or another, on an address of this machine), stored as the
        /// add-site dialog's OK stores it; its ID is handed on once IC has stored it.
        /// </summary>
        internal static void StoreSite(VV.MainForm main, Action<string> stored, string name = "Front gate", string address = "127.0.0.1:5000", string serial = "GX0001")
        {
            var ic = Shown.Field<IC.VVInfoClient>(main, "m_ic");
            IC.VVInfoClient.SiteInsertedEvent once = null;
            once = (sender, id) => { ic.OnSiteInsertedEvent -= once; stored(id); };
            ic.OnSiteInsertedEvent += once;
            ic.AddSite(new GarraRex.Objects.SiteObj { Name = name, Phone = address, Serial_Num = serial, userName = "administrator", Password = "1234", CustomerID = "1" });
        }

        /// <summary>
        /// The stored site's cameras (CAM 1 and on) written, and the main window's site tree read
        /// again from the database, the site quick-connected where asked.
        /// </summary>
        internal static void ShowSite(VV.MainForm main, string siteID, int cameras, bool connect)
        {
            Shown.Field<IC.VVInfoClient>(main, "m_ic").InsertCameraNameList(siteID, Enumerable.Range(1, cameras).Select(cam => "CAM " + cam).ToArray(), cameras, Enumerable.Repeat(true, cameras).ToArray());
            if (connect)
            {
                typeof(VV.MainForm).GetField("m_quickConnSiteID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, siteID);
                typeof(VV.MainForm).GetField("m_isWaitingForQuickConnect", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, true);
            }
            typeof(VV.MainForm).GetMethod("GetLiveTreeViewFromDatabase", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
        }

        /// <summary>
        /// Runs VV's main window on the message loop as Program does: the administrator logs in,
        /// then each step acts, from the message loop as a user's input does, once the one before
        /// it has and its condition holds; last, System > Exit, each message box answered Yes, ends
        /// the program. Past the deadline, a run that is stuck has its dialogs closed and ends as
        /// the exit would end it.
        /// </summary>
        internal static void RunSteps(VV.MainForm main, int seconds, params (Func<bool> Ready, Action Act)[] steps)
        {
            var all = new (Func<bool> Ready, Action Act)[] { (() => LoginShown() != null, () => LogIn(LoginShown(), "000000")) }
                .Concat(steps)
                .Concat(new (Func<bool> Ready, Action Act)[] { (() => true, () => Shown.Field<ToolStripMenuItem>(main, "systemExitToolStripMenuItem").PerformClick()) })
                .ToArray();
            int next = 0, stopped = -1;
            DateTime end = DateTime.Now.AddSeconds(seconds);
            using (var user = new System.Windows.Forms.Timer { Interval = 100 })
            {
                user.Tick += (s, e) =>
                {
                    if (DateTime.Now > end && stopped == -1)
                    {
                        stopped = next;
                        next = all.Length;
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible).ToList())
                            open.Close();
                        main.BeginInvoke(all.Last().Act);
                    }
                    Form box = next < all.Length ? null : Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<Button>().Any(b => b.Text == "Yes"));
                    if (box != null)
                        box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick();
                    else if (next < all.Length && all[next].Ready())
                        // after the tick, so that a dialog the step opens leaves the timer ticking
                        main.BeginInvoke(all[next++].Act);
                };
                user.Start();
                Application.Run(main);
            }
            Assert.True(stopped == -1, "stopped before step " + stopped);
        }

        /// <summary>
        /// VV's main window as Program runs it: the administrator logs in at its login form, the
        /// job runs on the logged-in window, then System > Exit, confirmed, ends it.
        /// </summary>
        internal static void RunLoggedIn(Action<VV.MainForm> job)
        {
            var main = new VV.MainForm();
            Exception failure = null;
            using (Answer(LoginShown, login => LogIn(login, "000000")))
            using (Answer(() => Shown.Field<bool>(main, "m_isUserLogined") ? main : null, form =>
            {
                try { job(main); }
                catch (Exception ex) { failure = ex; }
                if (!Shown.Field<bool>(main, "m_isClosingApplication"))
                    Shown.Field<ToolStripMenuItem>(main, "systemExitToolStripMenuItem").PerformClick();
            }))
            using (Answer(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.OfType<Button>().Any(b => b.Text == "Yes")),
                box => box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick(), true))
            using (Answer(() => main, form =>
            {
                failure = failure ?? new TimeoutException("the main window did not end");
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    open.Close();
                Application.ExitThread();
            }, false, 90000))
            {
                Application.Run(main);
            }
            if (failure != null)
                throw new Exception("the job failed", failure);
        }
        /// <summary>
        /// A wrong password is refused in the login form's status bar with IC's login error, and
        /// the form stays open with no user logged in.
        /// </summary>
        [Fact]
        public void WrongPasswordIsRefusedWithTheProgramsMessage()
        {
            var ic = new IC.VVInfoClient("sureSIGHTVV", 0);
            using (var loginForm = new VV.UserLoginForm(ic, "", null))
            {
                var status = (ToolStripLabel)Shown.Field<object>(loginForm, "statusToolStripLbl");
                string refusal = null;
                bool typed = false;
                DateTime end = DateTime.Now.AddSeconds(60);
                DialogResult result;
                using (var user = Answer(() => loginForm, login =>
                {
                    if (!typed && LoginShown() != null)
                    {
                        typed = true;
                        LogIn(login, "111111");
                    }
                    else if (typed && status.ForeColor == System.Drawing.Color.Red || DateTime.Now > end)
                    {
                        refusal = status.Text;
                        login.Close();
                    }
                }, true))
                {
                    result = loginForm.ShowDialog();
                }

                Assert.Equal("Incorrect Username/Password", refusal);
                Assert.NotEqual(DialogResult.OK, result);
                Assert.Equal("NO_USER", loginForm.UserID);
            }
            ic.DisconnectLocalDatabase();
        }

        /// <summary>
        /// An automatic login whose stored user is gone is refused, and the login form then shows
        /// its name and password boxes, so the user can log in by hand or exit.
        /// </summary>
        [Fact]
        public void FailedAutomaticLoginShowsTheLoginControls()
        {
            var admin = new IC.VVInfoClient("sureSIGHTVV", 0);
            IcStart.LogIn(admin, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));
            string stored = null;
            admin.OnSystemSettingsReceivedEvent += (sender, settings) => stored = new CommonClass.Encryption().Decrypt(settings.First(s => s.type == "AutoLoginUserID").value);
            admin.UpdateSystemSettings("Auth", "AutoLoginUserID", new CommonClass.Encryption().Encrypt("99"));
            admin.GetSystemSettings();
            Shown.WaitFor(() => stored == "99");
            admin.DisconnectLocalDatabase();

            var ic = new IC.VVInfoClient("sureSIGHTVV", 0);
            using (var loginForm = new VV.UserLoginForm(ic, "", null))
            {
                var status = (ToolStripLabel)Shown.Field<object>(loginForm, "statusToolStripLbl");
                bool shown = false;
                DateTime end = DateTime.Now.AddSeconds(30);
                using (Answer(() => loginForm, login =>
                {
                    shown = status.ForeColor == System.Drawing.Color.Red && login.Opacity > 0 && ((Button)Shown.Field<object>(login, "loginBtn")).Visible;
                    if (shown || DateTime.Now > end)
                        login.Close();
                }, true))
                {
                    loginForm.ShowDialog();
                }

                Assert.True(shown);
            }
            ic.DisconnectLocalDatabase();
        }

        private static DateTime s_loginAsked = DateTime.MaxValue;

        /// <summary>
        /// The login form a second after it asked for the user's name and password, when a user
        /// would have typed them (its connection's last replies have come in by then).
        /// </summary>
        internal static Form LoginShown()
        {
            VV.UserLoginForm login = Application.OpenForms.OfType<VV.UserLoginForm>().FirstOrDefault();
            if (login == null || !((Button)Shown.Field<object>(login, "loginBtn")).Visible)
            {
                s_loginAsked = DateTime.MaxValue;
                return null;
            }
            if (s_loginAsked == DateTime.MaxValue)
                s_loginAsked = DateTime.Now;
            return DateTime.Now - s_loginAsked > TimeSpan.FromSeconds(1) ? login : null;
        }

        /// <summary>Types the administrator's name and the password and presses the login button.</summary>
        internal static void LogIn(Form login, string password)
        {
            ((TextBox)Shown.Field<object>(login, "usernameTextBox")).Text = "administrator";
            ((TextBox)Shown.Field<object>(login, "passwordTextBox")).Text = password;
            ((Button)Shown.Field<object>(login, "loginBtn")).PerformClick();
        }

        /// <summary>
        /// A user at the screen: once the form is there, the action runs on it, once, or on each
        /// look when repeated.
        /// </summary>
        internal static System.Windows.Forms.Timer Answer(Func<Form> find, Action<Form> action, bool repeated = false, int interval = 100)
        {
            var timer = new System.Windows.Forms.Timer { Interval = interval };
            timer.Tick += (s, e) =>
            {
                Form form = find();
                if (form == null)
                    return;
                if (!repeated)
                    timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

    }
}
