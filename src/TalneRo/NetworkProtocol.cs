/*
 * Describes one network protocol entry (HTTP, HTTPS or RTSP) with an enable flag and port,
 * defaulting to disabled HTTP on port 0, and serializes a list of such entries into one
 * separator-joined string.
 */
using System;
using System.Collections.Generic;

namespace TalneRo
{
    public class NetworkProtocol
    {
        public enum ProtocolType
        {
            HTTP,
            HTTPS,
            RTSP
        };

        ProtocolType m_type;
        bool m_enable;
        int m_port;

        public NetworkProtocol()
        {
            m_type = ProtocolType.HTTP;
            m_enable = false;
            m_port = 0;
        }

        public ProtocolType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public bool Enable
        {
            get { return m_enable; }
            set { m_enable = value; }
        }

        public int Port
        {
            get { return m_port; }
            set { m_port = value; }
        }

        /// <summary>
        /// Ignores this instance and uses only the list: the count first, then each entry's enable
        /// flag, enum name and port. Example: enabled HTTP on 80 and disabled RTSP on 554 give
        /// "2[sep]1[sep]HTTP[sep]80[sep]0[sep]RTSP[sep]554"; an empty list gives "0".
        /// </summary>
        public string GetSettingParameters(List<NetworkProtocol> protocols)
        {
            List<string> parameters = new List<string>();
            parameters.Add(protocols.Count.ToString());

            for (int i = 0; i < protocols.Count; i++)
            {
                parameters.Add(protocols[i].Enable ? "1" : "0");
                parameters.Add(protocols[i].Type.ToString());
                parameters.Add(protocols[i].Port.ToString());
            }

            return OnvifDataParser.ConvertToOnvifParameter(parameters);
        }
    }
}
