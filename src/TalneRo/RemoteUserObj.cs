/*
 * Holds one remote user's name, password and derived-password flag, and packs them into a single
 * ONVIF parameter string.
 */
using System.Collections.Generic;

namespace TalneRo
{
    public class RemoteUserObj
    {
        private string m_username;
        private string m_password;
        private bool m_useDerivedPassword;

        public RemoteUserObj(string username, string password, bool useDerivedPassword)
        {
            this.m_username = username;
            this.m_password = password;
            this.m_useDerivedPassword = useDerivedPassword;
        }

        public string Username
        {
            get { return this.m_username; }
            set { this.m_username = value; }
        }

        public string Password
        {
            get { return this.m_password; }
            set { this.m_password = value; }
        }

        public bool UseDerivedPassword
        {
            get { return this.m_useDerivedPassword; }
            set { this.m_useDerivedPassword = value; }
        }

        /// <summary>
        /// Builds the list in a fixed order (name, password, then "1" or "0" for the flag) before
        /// conversion; for example ("admin", "pw", true) gives the list [admin, pw, 1].
        /// </summary>
        public string GetRemoteUserObjParameters()
        {
            List<string> parameters = new List<string>();
            parameters.Add(this.m_username);
            parameters.Add(this.m_password);

            if (this.m_useDerivedPassword)
            {
                parameters.Add("1");
            }
            else
            {
                parameters.Add("0");
            }

            return OnvifDataParser.ConvertToOnvifParameter(parameters);
        }
    }
}
