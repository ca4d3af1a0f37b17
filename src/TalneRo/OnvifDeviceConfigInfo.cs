/*
 * Bundles one device's info, NTP, date-time, network, DNS and capability objects into a single
 * holder, with get and set access to each. The parameterless constructor creates a fresh instance
 * of all six, while the other constructor stores the references it is given, so the holder shares
 * those objects with the caller.
 */
namespace TalneRo
{
    public class OnvifDeviceConfigInfo
    {
        #region Class Define
        private DeviceInfo m_deviceInfo;
        private DeviceNTP m_myDeviceNTP;
        private DeviceDateTime m_myDeviceDateTime;
        private NetworkConfiguration m_myNetworkConfiguration;
        private DNSObj m_myDNS;
        private Capabilities m_myCapabilities;
        #endregion

        public OnvifDeviceConfigInfo()
        {
            m_deviceInfo = new DeviceInfo();
            m_myDeviceDateTime = new DeviceDateTime();
            m_myDeviceNTP = new DeviceNTP();
            m_myDNS = new DNSObj();
            m_myNetworkConfiguration = new NetworkConfiguration();
            m_myCapabilities = new Capabilities();
        }

        /// <summary>
        /// No null checks: any argument may be null, and changes the caller makes to a passed
        /// object show through this holder.
        /// </summary>
        public OnvifDeviceConfigInfo(DeviceInfo deviceInfo, DeviceNTP deviceNTP, DeviceDateTime deviceDateTime, NetworkConfiguration networkConfiguration, DNSObj dNS, Capabilities capabilities)
        {
            m_deviceInfo = deviceInfo;
            m_myDeviceDateTime = deviceDateTime;
            m_myDeviceNTP = deviceNTP;
            m_myDNS = dNS;
            m_myNetworkConfiguration = networkConfiguration;
            m_myCapabilities = capabilities;
        }

        public Capabilities MyCapabilities
        {
            get { return m_myCapabilities; }
            set { m_myCapabilities = value; }
        }

        public DeviceInfo MyDeviceInfo
        {
            get { return m_deviceInfo; }
            set { m_deviceInfo = value; }
        }

        public DeviceNTP MyDeviceNTP
        {
            get { return m_myDeviceNTP; }
            set { m_myDeviceNTP = value; }
        }

        public DeviceDateTime MyDeviceDateTime
        {
            get { return m_myDeviceDateTime; }
            set { m_myDeviceDateTime = value; }
        }

        public NetworkConfiguration MyNetworkConfiguration
        {
            get { return m_myNetworkConfiguration; }
            set { m_myNetworkConfiguration = value; }
        }

        public DNSObj MyDNSObj
        {
            get { return m_myDNS; }
            set { m_myDNS = value; }
        }

        /// <summary>
        /// True only when all six references are non-null; the parameterless constructor satisfies
        /// this, but the other constructor or a setter given null can break it. MyCapabilities is
        /// read through its property, which returns the same field.
        /// </summary>
        private bool CheckIsGetAllInfo()
        {
            if (m_deviceInfo == null ||
                m_myDeviceDateTime == null ||
                m_myDeviceNTP == null ||
                m_myDNS == null ||
                m_myNetworkConfiguration == null ||
                MyCapabilities == null)
            {
                return false;
            }

            return true;
        }
    }
}
