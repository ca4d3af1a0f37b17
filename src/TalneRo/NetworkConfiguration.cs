/*
 * Holds a device's network settings (interface, DNS, default gateway, protocol list and host name)
 * and fills them from a positional reply string. ReadCallbackData passes the string to the parser
 * and reads the fields one after another by an index that each read advances. It then copies the
 * collected values into the fields. Interface values are written as soon as they are read, while
 * protocols, DNS, host name and gateway are replaced only after every read succeeds.
 */
using System;
using System.Collections.Generic;

namespace TalneRo
{
    public class NetworkConfiguration
    {
        public NetworkConfiguration()
        {
            m_networkInterface = new NetworkInterface();
            m_dnsObj = new DNSObj();
            m_defaultGateway = new IPAddress();
            m_networkProtocols = new List<NetworkProtocol>();
            m_hostName = new HostName();
            parser = new OnvifDataParser();
        }

        /// <summary>
        /// Leaves the default gateway and protocol list null until a setter or a successful
        /// ReadCallbackData assigns them; the interface and DNS objects passed in are stored as
        /// given.
        /// </summary>
        public NetworkConfiguration(NetworkInterface networkInterfaceObj, DNSObj dnsObj)
        {
            m_networkInterface = networkInterfaceObj;
            m_dnsObj = dnsObj;
            m_hostName = new HostName();
            parser = new OnvifDataParser();
        }

        public NetworkInterface NetworkInterfaces
        {
            get
            {
                return m_networkInterface;
            }

            set
            {
                m_networkInterface = value;
            }
        }

        public DNSObj DNS
        {
            get
            {
                return m_dnsObj;
            }

            set
            {
                m_dnsObj = value;
            }
        }

        public IPAddress DefaultGateway
        {
            get
            {
                return m_defaultGateway;
            }

            set
            {
                m_defaultGateway = value;
            }
        }

        public List<NetworkProtocol> NetworkProtocols
        {
            get
            {
                return m_networkProtocols;
            }

            set
            {
                m_networkProtocols = value;
            }
        }

        public HostName HostName
        {
            get
            {
                return m_hostName;
            }

            set
            {
                m_hostName = value;
            }
        }

        /// <summary>
        /// A failure part way through, such as Enum.Parse meeting an unknown name, stops the read
        /// there; interface values already written stay, and the other settings keep their old
        /// values.
        /// </summary>
        public void ReadCallbackData(string callbackData)
        {
            try
            {
                // Both constructors create the parser and the host name; any exception thrown
                // while reading is logged and swallowed.
                parser.SetData(callbackData);
                int startIndex = 1;
                // Field 1 is read as the request id, and the settings start at field 2, so
                // startIndex must move past it for the later reads to line up.
                int requestId = parser.GetDataInt(startIndex++);

                //NetworkInterface
                m_networkInterface.Enable = Convert.ToBoolean(parser.GetDataInt(startIndex++));
                m_networkInterface.InterfaceToken = parser.GetDataString(startIndex++);
                m_networkInterface.Info.Name = parser.GetDataString(startIndex++);
                m_networkInterface.Info.HardwareAddress = parser.GetDataString(startIndex++);
                m_networkInterface.Info.MTU = parser.GetDataInt(startIndex++);
                // Link settings come in two groups of three fields (auto flag, duplex int, duplex
                // name); the full-duplex flag is true only when the name matches the literal
                // exactly.
                bool Autoset = Convert.ToBoolean(parser.GetDataInt(startIndex++));
                int m_Duplex = parser.GetDataInt(startIndex++);
                bool m_FullDuplex = (parser.GetDataString(startIndex++) == "Sch__Duplex__Full");
                bool Autoset1 = Convert.ToBoolean(parser.GetDataInt(startIndex++));
                int m_Duplex1 = parser.GetDataInt(startIndex++);
                bool m_FullDuplex1 = (parser.GetDataString(startIndex++) == "Sch__Duplex__Full");

                //Network Works
                m_networkInterface.IPv4.Enabled = Convert.ToBoolean(parser.GetDataInt(startIndex++));
                // Unlike the ToBoolean reads, DHCP is true only for exactly 1, so a value of 2
                // gives false.
                bool m_DHCP = (parser.GetDataInt(startIndex++) == 1);
                string m_FromDHCPip = parser.GetDataString(startIndex++);
                int m_Prefixlength = parser.GetDataInt(startIndex++);
                // Each protocol then takes three fields (enable, type name, port), so a count of 2
                // consumes six fields.
                int m_ProtocolsSize = parser.GetDataInt(startIndex++);

                //Network Protocols
                List<NetworkProtocol> m_NetworkProtocols = new List<NetworkProtocol>();
                for (int i = 0; i < m_ProtocolsSize; i++)
                {
                    NetworkProtocol onvifObj = new NetworkProtocol();
                    onvifObj.Enable = Convert.ToBoolean(parser.GetDataInt(startIndex++));
                    // Enum.Parse is case-sensitive here and throws on a name outside ProtocolType,
                    // which ends the whole read.
                    onvifObj.Type = (NetworkProtocol.ProtocolType)Enum.Parse(typeof(NetworkProtocol.ProtocolType), 
                        parser.GetDataString(startIndex++));
                    onvifObj.Port = parser.GetDataInt(startIndex++);
                    m_NetworkProtocols.Add(onvifObj);
                }

                //DNS System Settings
                DNSObj m_DNS = new DNSObj();
                m_DNS.FromDHCP = Convert.ToBoolean(parser.GetDataInt(startIndex++));
                // Each DNS address takes two fields, type name then address text, so 3 addresses
                // consume six fields.
                int m_IPObjSize = parser.GetDataInt(startIndex++);
                for (int i = 0; i < m_IPObjSize; i++)
                {
                    IPAddress m_IPAddress = new IPAddress();
                    m_IPAddress.Type = (IPType)Enum.Parse(typeof(IPType), parser.GetDataString(startIndex++));
                    m_IPAddress.Adress = parser.GetDataString(startIndex++);
                    m_DNS.IPAddress.Add(m_IPAddress);
                }

                //DefaultGateway
                bool m_FromDHCP = (parser.GetDataInt(startIndex++) == 1);
                string m_FromDHCPName = parser.GetDataString(startIndex++);

                //Default gateway
                string m_DefaultGateway = parser.GetDataString(startIndex++);

                //***************************************************
                //Setting 
                m_networkInterface.IPv4.Manual.Address = m_FromDHCPip;
                // The address and prefix read after the DHCP flag go into the manual IPv4 settings
                // whatever the DHCP flag says.
                m_networkInterface.IPv4.Manual.PrefixLength = m_Prefixlength;
                m_networkInterface.IPv4.FromDHCP = m_DHCP;
                // The list and DNS object are replaced rather than updated, so objects handed out
                // earlier by the getters keep the old values.
                m_networkProtocols = m_NetworkProtocols;
                m_dnsObj = m_DNS;
                m_hostName.FromDHCP = m_FromDHCP;
                m_hostName.Name = m_FromDHCPName;
                // The gateway type is always set to IPv4, whatever the address text looks like.
                IPAddress gateway = new IPAddress();
                gateway.Type = IPType.IPv4;
                gateway.Adress = m_DefaultGateway;
                m_defaultGateway = gateway;
            }
            catch (Exception ex)
            {
                // The exception is logged and the method returns normally, so callers get no
                // signal that the read failed.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private NetworkInterface m_networkInterface;
        private DNSObj m_dnsObj;
        private IPAddress m_defaultGateway;
        private List<NetworkProtocol> m_networkProtocols;
        private HostName m_hostName;
        private OnvifDataParser parser;
    }
}
