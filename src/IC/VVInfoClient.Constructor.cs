/*
 * Builds a client for a given client type by running Init, storing the ONVIF site limit, starting
 * debug logging and reading the client ID from the local-machine registry. It then resets the
 * connection and user fields and sets the init flag last. The event accessor forwards
 * subscriptions to a backing delegate.
 */
using System.Net.Sockets;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using FenriNia;
using Microsoft.Win32;
using VideoViewXml;
using GarraRex.DebugTools;
using System.Globalization;

namespace IC
{
    public partial class VVInfoClient
    {
        public event SystemSettingsUpdatedEvent OnSystemSettingsUpdated
        {
            add { OnSystemSettingsUpdatedEvent += value; }
            remove { OnSystemSettingsUpdatedEvent -= value; }
        }

        private string dateFormat = "yyyyMMdd HH:mm:ss";
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        public string connectDatabase = string.Empty;
        public string m_clientType = "";
        private string m_commonPath = EnvironmentManager.GetCommonDocumentsPath();        

        public int MaxNumOfOnvifSiteAllowed
        {
            set { m_maxNumOfOnvifSiteAllowed = value; }
            get { return m_maxNumOfOnvifSiteAllowed; }
        }       

        public VVInfoClient(string clientType, int maxNumOfOnvifSiteAllowed)
        {          

            m_clientType = clientType;

            Init(clientType);

            m_maxNumOfOnvifSiteAllowed = maxNumOfOnvifSiteAllowed;

            DebugLog.Init(m_clientType);

            try
            {
                // The key is opened read-only. A missing key gives "1", and a present key without
                // the clientType + "ClientID" value gives the string "NULL".
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\sureSIGHTVV\IC", false))
                {
                    if (rk != null)
                    {
                        m_clientID = (string)rk.GetValue(clientType + "ClientID", "NULL");
                    }
                    else
                    {
                        m_clientID = "1";
                    }
                }
            }
            catch
            {
                m_clientID = "1";
            }

            connectIP = "";
            connectPort = 0;
            m_userID = "";
            m_groupID = "";

            m_delegateHash = new Hashtable();
            // This is set last, so the flag is raised only after every field above has its
            // starting value.
            m_init = true;
        }
    }
}
