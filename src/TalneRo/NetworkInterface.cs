/*
 * Describes one network interface of a device: its token, enable flag, hardware info and IPv4
 * settings. GetSettingParameters flattens these values, in a fixed order, into a list of strings
 * and hands it to OnvifDataParser.ConvertToOnvifParameter. NetworkInterfaceInfo and
 * PrefixedIPv4Address are plain holders whose strings start empty and whose numbers start at zero.
 */
using System.Collections.Generic;

namespace TalneRo
{
    /// <summary>
    /// One network interface of a device, as NetworkConfiguration reads it from the
    /// "DeviceNetworkOptions" reply and as "DeviceNetworkInterface" sets it.
    /// </summary>
    public class NetworkInterface
    {
        private bool m_enable;
        private string m_interfaceToken;
        private NetworkInterfaceInfo m_info;
        private IPv4NetworkInterface m_IPv4;

        public NetworkInterface()
        {
            // A new interface is enabled by default, so it is sent as "1" unless a caller clears
            // it.
            m_enable = true;
            m_interfaceToken = string.Empty;
            // Both parts are created here because GetSettingParameters dereferences them.
            // Assigning null through Info or IPv4 makes that call throw NullReferenceException.
            m_info = new NetworkInterfaceInfo();
            m_IPv4 = new IPv4NetworkInterface();
        }

        public bool Enable
        {
            get { return m_enable; }
            set { m_enable = value; }
        }

        public string InterfaceToken
        {
            get { return m_interfaceToken; }
            set { m_interfaceToken = value; }
        }

        public NetworkInterfaceInfo Info
        {
            get { return m_info; }
            set { m_info = value; }
        }

        public IPv4NetworkInterface IPv4
        {
            get { return m_IPv4; }
            set { m_IPv4 = value; }
        }

        /// <summary>
        /// token, enable, MTU, IPv4 enable, DHCP, then the manual address and prefix length only
        /// when the address is not given by DHCP.
        /// </summary>
        public string GetSettingParameters()
        {
            List<string> lParams = new List<string>();
            lParams.Add(m_interfaceToken);
            lParams.Add(m_enable ? "1" : "0");
            // Unless Info.MTU has been set, this sends "0".
            lParams.Add(m_info.MTU.ToString());
            lParams.Add(m_IPv4.Enabled ? "1" : "0");
            lParams.Add(m_IPv4.FromDHCP ? "1" : "0");
            // A DHCP interface sends five entries. A manual one sends seven: for example the
            // token, "1", "1500", "1", "0", then the address and "24".
            if (!m_IPv4.FromDHCP)
            {
                lParams.Add(m_IPv4.Manual.Address);
                lParams.Add(m_IPv4.Manual.PrefixLength.ToString());
            }
            return OnvifDataParser.ConvertToOnvifParameter(lParams);
        }
    }

    public class NetworkInterfaceInfo
    {
        private string m_name = string.Empty;
        private string m_hardwareAddress = string.Empty;
        /// <summary>
        /// Defaults to 0 until it is set.
        /// </summary>
        private int m_MTU;

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string HardwareAddress
        {
            get { return m_hardwareAddress; }
            set { m_hardwareAddress = value; }
        }

        public int MTU
        {
            get { return m_MTU; }
            set { m_MTU = value; }
        }
    }

    /// <summary>
    /// An IPv4 address with its prefix length (24 for 255.255.255.0).
    /// </summary>
    public class PrefixedIPv4Address
    {
        private string m_address = string.Empty;
        /// <summary>
        /// Defaults to 0 until it is set. It is sent with ToString, so no range check is made here.
        /// </summary>
        private int m_prefixLength;

        public string Address
        {
            get { return m_address; }
            set { m_address = value; }
        }

        public int PrefixLength
        {
            get { return m_prefixLength; }
            set { m_prefixLength = value; }
        }
    }
}
