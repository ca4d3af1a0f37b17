using System;
using System.IO;
using System.Windows.Forms;

namespace IC
{
    /// <summary>
    /// IC's window: a VV client on the local database file (VMS.sdf in the client type's folder
    /// under the common documents), logged in with the account that the database's first records
    /// create, showing the site-connection list. Closing it disconnects the database, whose worker
    /// threads would otherwise keep the process running.
    /// </summary>
    public class MainForm : Form
    {
        private const string CLIENT_TYPE = "sureSIGHTVV";
        private const string USER_NAME = "administrator";
        private const string PASSWORD = "000000";
        // ONVIF sites come with VV's licence; this start has none.
        private const int MAX_NUM_OF_ONVIF_SITE_ALLOWED = 0;

        private VVInfoClient m_ic;
        private ICListView m_icListView;

        public MainForm()
        {
            Text = "IC";
            Width = 640;
            Height = 480;
            m_icListView = new ICListView();
            m_icListView.Dock = DockStyle.Fill;
            Controls.Add(m_icListView);

            m_ic = new VVInfoClient(CLIENT_TYPE, MAX_NUM_OF_ONVIF_SITE_ALLOWED);
            m_ic.OnConnected += new VVInfoClient.ConnectEvent(m_ic_OnConnected);
            m_ic.OnUserLoginEvent += new VVInfoClient.UserLoginEvent(m_ic_OnUserLoginEvent);
            m_ic.OnErrorReceivedEvent += new VVInfoClient.ErrorReceivedEvent(m_ic_OnErrorReceivedEvent);
            m_ic.OnConnectFailEvent += new VVInfoClient.ConnectFailEvent(m_ic_OnConnectFailEvent);
            m_icListView.SetIC(ref m_ic);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string folder = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + CLIENT_TYPE;
            Directory.CreateDirectory(folder);
            Text = "IC - connecting";
            m_ic.ConnectLocalDatabase(folder + Path.DirectorySeparatorChar + "VMS.sdf", "");
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_ic.DisconnectLocalDatabase();
            base.OnFormClosed(e);
        }

        private void m_ic_OnConnected(object sender)
        {
            ShowState("IC - logging in");
            m_ic.UserLogin(USER_NAME, PASSWORD);
        }

        private void m_ic_OnUserLoginEvent(object sender, string user_id, string group_id)
        {
            ShowState("IC - " + USER_NAME);
        }

        private void m_ic_OnErrorReceivedEvent(object sender, int errorCode, string exceptionMessage)
        {
            ShowState("IC - " + exceptionMessage);
        }

        private void m_ic_OnConnectFailEvent(object sender)
        {
            ShowState("IC - cannot connect to the database");
        }

        private void ShowState(string text)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<string>(ShowState), text);
            else
                Text = text;
        }
    }
}
