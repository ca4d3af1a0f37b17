/*
 * Holds a host name and whether it came from DHCP; a new instance has an empty name and FromDHCP
 * false.
 */
using TalneRo;

namespace TalneRo
{
    public class HostName
    {
        bool m_fromDHCP;
        string m_hostName;

        public HostName()
        {
            m_fromDHCP = false;
            m_hostName = string.Empty;
        }

        public bool FromDHCP
        {
            get { return m_fromDHCP; }
            set { m_fromDHCP = value; }
        }

        public string Name
        {
            get { return m_hostName; }
            set { m_hostName = value; }
        }
    }
}
