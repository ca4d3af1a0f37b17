/*
 * A value type holding a site's display name, addresses, serial number, site type and mode flags.
 * Each property reads and writes one private field directly. The three constructors differ only in
 * which values they take and set the rest to defaults. Because it is a struct, each assignment
 * copies it, and changing a copy does not affect the original.
 */
namespace SiteManagementCtrl
{
    public struct SimpleSiteObject
    {
        private string m_siteName;        
        private string m_ip;
        /// <summary>
        /// Only the seven-argument constructor or the NetworkIP setter gives this a value. The
        /// other constructors set "", and default(SimpleSiteObject) leaves it and the other strings
        /// null.
        /// </summary>
        private string m_netIp;
        private string m_serialNum;
        private GarraRex.Objects.SiteType m_siteType;
        private bool m_isAdvMode;
        private bool m_isAdvOnly;

        /// <summary>
        /// Only the eight-argument constructor or the setters set these two flags; the other
        /// constructors set them to false.
        /// </summary>
        private bool m_isInSameSubnetOfThisPC, m_isNewSite;

        public bool IsAdvMode
        {
            get { return m_isAdvMode; }
            set { m_isAdvMode = value; }
        }
        public bool IsAdvOnly
        {
            get { return m_isAdvOnly; }
            set { m_isAdvOnly = value; }
        }
        public bool IsInSameSubnetOfThisPC
        {
            get { return m_isInSameSubnetOfThisPC; }
            set { m_isInSameSubnetOfThisPC = value; }
        }

        public bool isNewSite
        {
            get { return m_isNewSite; }
            set { m_isNewSite = value; }
        }

        public string SiteName
        {
            get { return m_siteName; }
            set { m_siteName = value; }
        }

        public string IP
        {
            get { return m_ip; }
            set { m_ip = value; }
        }

        public string NetworkIP
        {
            get { return m_netIp; }
            set { m_netIp = value; }
        }

        public string SerialNum
        {
            get { return m_serialNum; }
            set { m_serialNum = value; }
        }

        public GarraRex.Objects.SiteType SiteType
        {
            get { return m_siteType; }
            set { m_siteType = value; }
        }

        /// <summary>
        /// A struct constructor must assign every field, so NetworkIP gets "" here even though it
        /// is not a parameter.
        /// </summary>
        public SimpleSiteObject(string siteName, string ip, string serialNum, GarraRex.Objects.SiteType siteType, bool isInSameSubnetOfThisPC, bool isNewSite, bool isAdvMode, bool isAdvOnly)
        {
            m_siteName = siteName;
            m_ip = ip;
            m_serialNum = serialNum;
            m_siteType = siteType;
            m_isInSameSubnetOfThisPC = isInSameSubnetOfThisPC;
            m_isNewSite = isNewSite;
            m_netIp = "";
            m_isAdvMode = isAdvMode;
            m_isAdvOnly = isAdvOnly;
        }

        /// <summary>
        /// Same as the eight-argument form, but both the subnet and new-site flags are false.
        /// </summary>
        public SimpleSiteObject(string siteName, string ip, string serialNum, GarraRex.Objects.SiteType siteType, bool isAdvMode, bool isAdvOnly)
        {
            m_siteName = siteName;
            m_ip = ip;
            m_serialNum = serialNum;
            m_siteType = siteType;
            m_isInSameSubnetOfThisPC = false;
            m_isNewSite = false;
            m_netIp = "";
            m_isAdvMode = isAdvMode;
            m_isAdvOnly = isAdvOnly;
        }

        /// <summary>
        /// netIp sits between ip and serialNum. Since all three are strings, passing them in the
        /// wrong order still compiles.
        /// </summary>
        public SimpleSiteObject(string siteName, string ip, string netIp, string serialNum, GarraRex.Objects.SiteType siteType, bool isAdvMode, bool isAdvOnly)
        {
            m_siteName = siteName;
            m_ip = ip;
            m_serialNum = serialNum;
            m_siteType = siteType;
            m_isInSameSubnetOfThisPC = false;
            m_isNewSite = false;
            m_netIp = netIp;
            m_isAdvMode = isAdvMode;
            m_isAdvOnly = isAdvOnly;
        }

    }
}
