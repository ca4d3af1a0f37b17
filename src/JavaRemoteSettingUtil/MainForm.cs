using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JavaRemoteSetting;
using JavaRemoteSettingUtil.Debug;
using RemoteController;

namespace JavaRemoteSettingUtil
{
    /// <summary>
    /// The window that VV finds by its title and sends its requests to (RemoteController):
    /// OpenJavaRemoteSetting opens a site's setting page through JavaSettingPageLoader,
    /// DisconnectSiteForJavaSettingsPage, CloseBrowser and RealClose end it. The page is shown in
    /// RemoteSetting's "Site Settings" window. The window lists what the loader reports.
    /// </summary>
    public class MainForm : RemoteControllerForm
    {
        public const string WINDOW_TITLE = "Java Remote Setting Ultilties";

        private readonly string m_installPath;
        private readonly TextBox m_logTextBox = new TextBox();
        private readonly Timer m_browseTimer = new Timer();
        private JavaSettingPageLoader m_loader;
        private AsyncLogWriter m_logWriter;

        // what the last request asked of the Site Settings window
        private string m_address;
        private bool m_requireReload;
        private Point m_parentCenter;
        private int m_browseTriesLeft;

        /// <param name="installPath">The folder this utility is installed in: the setting pages
        /// installed with it are under JavaRemoteSetting\Default, and RemoteSetting.exe is beside
        /// it.</param>
        public MainForm(string installPath)
        {
            m_installPath = installPath;

            m_logTextBox.Multiline = true;
            m_logTextBox.ReadOnly = true;
            m_logTextBox.ScrollBars = ScrollBars.Vertical;
            m_logTextBox.Dock = DockStyle.Fill;
            Controls.Add(m_logTextBox);
            ClientSize = new Size(520, 300);
            Text = WINDOW_TITLE;

            // RemoteSetting takes requests only once its window is up, so the page is sent
            // every 100 ms until it is, for at most 5 seconds.
            m_browseTimer.Interval = 100;
            m_browseTimer.Tick += new EventHandler(m_browseTimer_Tick);

            on_method_callback += new RC_method_callback(MainForm_on_method_callback);
        }

        /// <summary>
        /// The loader is made once the window is shown, because it reports through the window
        /// from its own threads (under Mono a window takes calls from other threads only then).
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            string softwareFolder = Global.GetSoftwareFolderPath();
            m_logWriter = new AsyncLogWriter(softwareFolder);
            m_logWriter.Start();

            // The PTZ drivers are those installed with the program that starts this utility, one
            // folder up.
            m_loader = new JavaSettingPageLoader(this,
                softwareFolder + Path.DirectorySeparatorChar + Global.JAVA_REMOTE_SETTING_FOLDER,
                m_installPath + Path.DirectorySeparatorChar + Global.JAVA_REMOTE_SETTING_FOLDER + Path.DirectorySeparatorChar + Global.JAVA_REMOTE_SETTING_DEFAULT_FOLDER,
                Path.GetDirectoryName(m_installPath) + Path.DirectorySeparatorChar + "GarraRex_SDK" + Path.DirectorySeparatorChar + "PTZ_Driver");
            m_loader.logMessageEvent += new JavaSettingPageLoader.LogMessageHandler(m_loader_logMessageEvent);
            m_loader.openSettingPageEvent += new JavaSettingPageLoader.OpenSettingPage(m_loader_openSettingPageEvent);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            m_browseTimer.Stop();
            if (m_loader != null)
            {
                m_loader.Close();
            }
            if (m_logWriter != null)
            {
                m_logWriter.Stop();
            }
        }

        /// <summary>
        /// VV sends OpenJavaRemoteSetting with: the title of the setting window, three empty
        /// places, the site's serial number, user name, password, address, port, model, security
        /// mode and registration code, "1" when the site serves its own setting page, the centre
        /// of VV's window (x, y), the language, "1" for a site addressed by serial number through
        /// a recorder, "1" to use the Java runtime and VV's data folder name.
        /// </summary>
        private void MainForm_on_method_callback(string method_name, string[] args)
        {
            if (method_name == "OpenJavaRemoteSetting" && args.Length >= 17)
            {
                m_parentCenter = new Point(Convert.ToInt32(args[13]), Convert.ToInt32(args[14]));
                // VV does not say how the site is reached, so the connection counts as LAN.
                m_loader.SetSiteInfo(args[9], args[4], args[5], args[6], args[7], Convert.ToInt32(args[8]),
                    (int)RemoteConnectionDialog.CONN_TYPE.LAN, Convert.ToInt32(args[10]), args[11],
                    args[12] == "1", args[16] == "1", args[15]);
                m_loader.AsyncExecute(JavaSettingPageLoader.CONTAINER_MODE.DIALOG);
            }
            else if (method_name == "DisconnectSiteForJavaSettingsPage" && args.Length >= 2)
            {
                m_loader.DisconnectSite(args[0], Convert.ToInt32(args[1]));
            }
            else if (method_name == "CloseBrowser")
            {
                // WM_CLOSE only hides the Site Settings window, which keeps Java for the next
                // page.
                m_loader.DisconnectJavaFromSite();
                RC_close_program(JavaSettingPageLoader.REMOTE_SETTING_FORM_CAPTION);
            }
            else if (method_name == "RealClose")
            {
                RC_request_method(JavaSettingPageLoader.REMOTE_SETTING_FORM_CAPTION, "RealClose", null);
                Close();
            }
        }

        private void m_loader_logMessageEvent(object sender, string text)
        {
            m_logWriter.WriteLog(text);
            m_logTextBox.AppendText(text + Environment.NewLine);
        }

        /// <summary>
        /// Starts RemoteSetting when its window is not up, and has it browse the page.
        /// </summary>
        private void m_loader_openSettingPageEvent(object sender, string address, JavaSettingPageLoader.CONTAINER_MODE containerMode, bool requireReload)
        {
            m_address = address;
            m_requireReload = requireReload;
            RC_start_program(JavaSettingPageLoader.REMOTE_SETTING_FORM_CAPTION, m_installPath + Path.DirectorySeparatorChar + JavaSettingPageLoader.REMOTE_SETTING_EXE);
            m_browseTriesLeft = 50;
            m_browseTimer.Start();
        }

        private void m_browseTimer_Tick(object sender, EventArgs e)
        {
            int result = RC_request_method(JavaSettingPageLoader.REMOTE_SETTING_FORM_CAPTION, "BrowseAddress", new string[] {
                JavaSettingPageLoader.REMOTE_SETTING_FORM_CAPTION, m_address, m_requireReload ? "true" : "false", m_parentCenter.X.ToString(), m_parentCenter.Y.ToString() });
            if (result != TAR_WIN_NOT_FOUND || --m_browseTriesLeft <= 0)
            {
                m_browseTimer.Stop();
                m_loader_logMessageEvent(this, "BrowseAddress " + m_address + " : " + result);
            }
        }
    }
}
