/*
 * Holds the capability flags and service addresses a device reports, grouped into nested holder
 * classes: analytics, device (with network, system, IO and security), events, imaging, media
 * streaming and PTZ. Each holder starts with empty addresses, false flags and zero counts, and the
 * outer constructor builds one of each plus a parser. ReadCallbackData fills these existing
 * objects in place from one separator-delimited reply, reading elements in a fixed order from
 * position 1, so callers holding references to sub-objects see the new values. Fields whose
 * element lies past the end of a short reply are set to false, zero or empty rather than failing.
 */
using System;
using MelveTix;

namespace TalneRo
{
    public class Capabilities
    {
        #region Class Define
        /// <summary>
        /// The group objects are created once in the constructor, and ReadCallbackData writes into
        /// them rather than replacing them.
        /// </summary>
        private AnalyticsCapabilities m_analytics;
        private DeviceCapabilities m_device;
        private EventCapabilities m_events;
        private ImagingCapabilities m_imaging;
        private MediaCapabilities m_media;
        private PTZCapabilities m_PTZ;
        /// <summary>
        /// Kept between calls; each ReadCallbackData call replaces its split data, so afterwards it
        /// still holds the last reply's elements.
        /// </summary>
        private OnvifDataParser parser;
        #endregion

        #region AnalyticsCapabilities Class
        /// <summary>
        /// Analytics service address plus two support flags, filled from reply elements 1 to 3.
        /// </summary>
        public class AnalyticsCapabilities
        {
            /// <summary>
            /// Service address text stored exactly as received with no checks; empty until a reply
            /// supplies it.
            /// </summary>
            private string m_XAddr;
            private bool m_ruleSupport;
            private bool m_analyticsModuleSupport;

            public AnalyticsCapabilities()
            {
                m_XAddr = string.Empty;
                m_ruleSupport = false;
                m_analyticsModuleSupport = false;
            }

            public string XAddr
            {
                get{ return m_XAddr; }
                set { m_XAddr = value; }
            }

            public bool RuleSupport
            {
                get { return m_ruleSupport; }
                set { m_ruleSupport = value; }
            }

            public bool AnalyticsModuleSupport
            {
                get { return m_analyticsModuleSupport; }
                set { m_analyticsModuleSupport = value; }
            }
        }
        #endregion

        #region DeviceCapabilities Class
        /// <summary>
        /// Device service address (element 4) plus four nested groups, all created by the
        /// constructor so ReadCallbackData can write through Newtork, System, IO and Security
        /// directly.
        /// </summary>
        public class DeviceCapabilities
        {
            private string m_XAddr;
            private NetworkCapabilities m_newtork;
            private SystemCapabilities m_system;
            private IOCapabilities m_IO;
            private SecurityCapabilities m_security;

            public DeviceCapabilities()
            {
                m_XAddr = string.Empty;
                // Because the sub-groups exist from construction, chained writes such as
                // Device.Newtork.IPFilter only hit null if a setter replaced one.
                m_newtork = new NetworkCapabilities();
                m_system = new SystemCapabilities();
                m_IO = new IOCapabilities();
                m_security = new SecurityCapabilities();
            }

            public string XAddr
            {
                get { return m_XAddr; }
                set { m_XAddr = value; }
            }

            public NetworkCapabilities Newtork
            {
                get { return m_newtork; }
                set { m_newtork = value; }
            }

            /// <summary>
            /// Inside DeviceCapabilities this property name hides the System namespace, so
            /// framework types referenced there would need global::System.
            /// </summary>
            public SystemCapabilities System
            {
                get { return m_system; }
                set { m_system = value; }
            }

            public IOCapabilities IO
            {
                get { return m_IO; }
                set { m_IO = value; }
            }

            public SecurityCapabilities Security
            {
                get { return m_security; }
                set { m_security = value; }
            }
        }

        /// <summary>
        /// Four network feature flags read from reply elements 5 to 8; only an element that parses
        /// to exactly 1 sets a flag true.
        /// </summary>
        public class NetworkCapabilities
        {
            private bool m_ipFilter;
            private bool m_zeroConfiguration;
            private bool m_ipVersion6;
            private bool m_dynDNS;

            public NetworkCapabilities()
            {
                m_ipFilter = false;
                m_zeroConfiguration = false;
                m_ipVersion6 = false;
                m_dynDNS = false;
            }

            public bool IPFilter
            {
                get { return m_ipFilter; }
                set { m_ipFilter = value; }
            }

            public bool ZeroConfiguration
            {
                get { return m_zeroConfiguration; }
                set { m_zeroConfiguration = value; }
            }

            public bool IpVersion6
            {
                get { return m_ipVersion6; }
                set { m_ipVersion6 = value; }
            }

            public bool DynDNS
            {
                get { return m_dynDNS; }
                set { m_dynDNS = value; }
            }
        }

        /// <summary>
        /// Six discovery and maintenance flags from elements 9 to 14, followed by the version pair
        /// at elements 15 and 16.
        /// </summary>
        public class SystemCapabilities
        {
            private bool m_discoveryResolve;
            private bool m_descoveryBye;
            private bool m_remoteDiscovery;
            private bool m_systemBackup;
            private bool m_systemLogging;
            private bool m_FirmwareUpgrade;
            private OnvifVersion m_supportedVersion;

            public SystemCapabilities()
            {
                m_discoveryResolve = false;
                m_descoveryBye = false;
                m_remoteDiscovery = false;
                m_systemBackup = false;
                m_systemLogging = false;
                m_FirmwareUpgrade = false;
                // Created up front so ReadCallbackData can assign Major and Minor without
                // allocating.
                m_supportedVersion = new OnvifVersion();
            }

            public bool DiscoveryResolve
            {
                get { return m_discoveryResolve; }
                set { m_discoveryResolve = value; }
            }

            public bool DescoveryBye
            {
                get { return m_descoveryBye; }
                set { m_descoveryBye = value; }
            }

            public bool RemoteDiscovery
            {
                get { return m_remoteDiscovery; }
                set { m_remoteDiscovery = value; }
            }

            public bool SystemBackup
            {
                get { return m_systemBackup; }
                set { m_systemBackup = value; }
            }

            public bool SystemLogging
            {
                get { return m_systemLogging; }
                set { m_systemLogging = value; }
            }

            public bool FirmwareUpgrade
            {
                get { return m_FirmwareUpgrade; }
                set { m_FirmwareUpgrade = value; }
            }

            public OnvifVersion SupportedVersion
            {
                get { return m_supportedVersion; }
                set { m_supportedVersion = value; }
            }
        }

        /// <summary>
        /// Plain major and minor integers copied as parsed; a missing or non-numeric element
        /// becomes 0, so 0.0 also means nothing usable was reported.
        /// </summary>
        public class OnvifVersion
        {
            int m_major;
            int m_minor;

            public OnvifVersion()
            {
                m_major = 0;
                m_minor = 0;
            }

            public int Major
            {
                get { return m_major; }
                set { m_major = value; }
            }

            public int Minor
            {
                get { return m_minor; }
                set { m_minor = value; }
            }
        }

        /// <summary>
        /// Connector and relay counts from elements 17 and 18, stored as parsed with no range
        /// check, so a negative number passes through unchanged.
        /// </summary>
        public class IOCapabilities
        {
            private int m_inputConnectors;
            private int m_relayOutputs;

            public IOCapabilities()
            {
                m_inputConnectors = 0;
                m_relayOutputs = 0;
            }

            public int InputConnectors
            {
                get { return m_inputConnectors; }
                set { m_inputConnectors = value; }
            }

            public int RelayOutputs
            {
                get { return m_relayOutputs; }
                set { m_relayOutputs = value; }
            }
        }

        /// <summary>
        /// Eight flags read from elements 19 to 26 in the declared order, TLS1_1 first and RELToken
        /// last.
        /// </summary>
        public class SecurityCapabilities
        {
            private bool m_TLS1_1;
            private bool m_TLS1_2;
            private bool m_onboardKeyGeneration; 
            private bool m_accessPolicyConfig;
            private bool m_x_509Token;
            private bool m_SAMLToken;
            private bool m_KerberosToken;
            private bool m_RELToken;

            public SecurityCapabilities()
            {
                m_TLS1_1 = false;
                m_TLS1_2 = false;
                m_onboardKeyGeneration = false; 
                m_accessPolicyConfig = false;
                m_x_509Token = false;
                m_SAMLToken = false;
                m_RELToken = false;
            }

            public bool TLS1_1
            {
                get { return m_TLS1_1; }
                set { m_TLS1_1 = value; }
            }

            public bool TLS1_2
            {
                get { return m_TLS1_2; }
                set { m_TLS1_2 = value; }
            }

            public bool OnboardKeyGeneration
            {
                get { return m_onboardKeyGeneration; }
                set { m_onboardKeyGeneration = value; }
            }

            public bool AccessPolicyConfig
            {
                get { return m_accessPolicyConfig; }
                set { m_accessPolicyConfig = value; }
            }

            public bool X_509Token
            {
                get { return m_x_509Token; }
                set { m_x_509Token = value; }
            }

            public bool SAMLToken
            {
                get { return m_SAMLToken; }
                set { m_SAMLToken = value; }
            }

            public bool KerberosToken
            {
                get { return m_KerberosToken; }
                set { m_KerberosToken = value; }
            }

            public bool RELToken
            {
                get { return m_RELToken; }
                set { m_RELToken = value; }
            }
        }
        #endregion

        #region EventCapabilities Class
        /// <summary>
        /// Event service address at element 27 and three support flags at elements 28 to 30.
        /// </summary>
        public class EventCapabilities
        {
            private string m_XAddr;
            private bool m_WSSubscriptionPolicySupport;
            private bool m_WSPullPointSupport;
            private bool m_WSPausableSubscriptionManagerInterfaceSupport;

            public EventCapabilities()
            {
                m_XAddr = string.Empty;
                m_WSSubscriptionPolicySupport = false;
                m_WSPullPointSupport = false;
                m_WSPausableSubscriptionManagerInterfaceSupport = false; 
            }


            public string XAddr
            {
                get { return m_XAddr; }
                set { m_XAddr = value; }
            }

            public bool WSSubscriptionPolicySupport
            {
                get { return m_WSSubscriptionPolicySupport; }
                set { m_WSSubscriptionPolicySupport = value; }
            }

            public bool WSPullPointSupport
            {
                get { return m_WSPullPointSupport; }
                set { m_WSPullPointSupport = value; }
            }

            public bool WSPausableSubscriptionManagerInterfaceSupport
            {
                get { return m_WSPausableSubscriptionManagerInterfaceSupport; }
                set { m_WSPausableSubscriptionManagerInterfaceSupport = value; }
            }
        }
        #endregion

        #region ImagingCapabilities Class
        /// <summary>
        /// Holds only an address, read from element 31.
        /// </summary>
        public class ImagingCapabilities
        {
            private string m_XAddr;
            public ImagingCapabilities()
            {
                m_XAddr = string.Empty;
            }

            public string XAddr
            {
                get{ return m_XAddr; }
                set{ m_XAddr = value; }
            }
        }
        #endregion

        #region MediaCapabilities Class
        /// <summary>
        /// Media address at element 32 with a nested streaming group created up front.
        /// </summary>
        public class MediaCapabilities
        {
            private string m_XAddr;
            private StreamingCapabilities m_streamCapabilities;

            public MediaCapabilities()
            {
                m_XAddr = string.Empty;
                m_streamCapabilities = new StreamingCapabilities();
            }

            public string XAddr
            {
                get{ return m_XAddr; }
                set { m_XAddr = value; }
            }

            public StreamingCapabilities StreamCapabilities
            {
                get { return m_streamCapabilities; }
                set { m_streamCapabilities = value; }
            }
        }

        /// <summary>
        /// Three transport flags read from elements 33 to 35.
        /// </summary>
        public class StreamingCapabilities
        {
            private bool m_RTPMulticast;
            private bool m_RTP_TCP;
            private bool m_RTP_RTSP_TCP;

            public StreamingCapabilities()
            {
                m_RTPMulticast = false;
                m_RTP_TCP = false;
                m_RTP_RTSP_TCP = false;
            }

            public bool RTPMulticast
            {
                get { return m_RTPMulticast; }
                set { m_RTPMulticast = value; }
            }

            public bool RTP_TCP
            {
                get { return m_RTP_TCP; }
                set { m_RTP_TCP = value; }
            }

            public bool RTP_RTSP_TCP
            {
                get { return m_RTP_RTSP_TCP; }
                set { m_RTP_RTSP_TCP = value; }
            }
        }
        #endregion

        #region PTZCapabilities Class
        /// <summary>
        /// Holds only an address; element 36 is the last one ReadCallbackData reads, so a complete
        /// reply has at least 37 elements counting element 0.
        /// </summary>
        public class PTZCapabilities
        {
            private string m_XAddr;

            public PTZCapabilities()
            {
                m_XAddr = string.Empty;
            }

            public string XAddr
            {
                get { return m_XAddr; }
                set { m_XAddr = value; }
            }
        }
        #endregion

        /// <summary>
        /// Builds every group eagerly, so a fresh instance reads as nothing supported and
        /// ReadCallbackData can write without allocating.
        /// </summary>
        public Capabilities()
        {
            m_analytics = new AnalyticsCapabilities();
            m_device = new DeviceCapabilities();
            m_events = new EventCapabilities();
            m_imaging = new ImagingCapabilities();
            m_media = new MediaCapabilities();
            m_PTZ = new PTZCapabilities();
            parser = new OnvifDataParser();
        }

        /// <summary>
        /// Replacing a group through a setter changes the object ReadCallbackData writes into next;
        /// a null group makes that read throw when it reaches this group.
        /// </summary>
        public AnalyticsCapabilities Analytics
        {
            get { return m_analytics; }
            set{ m_analytics = value; }
        }

        public DeviceCapabilities Device
        {
            get{ return m_device; }
            set{ m_device = value; }
        }

        public EventCapabilities Events
        {
            get{ return m_events; }
            set { m_events = value; }
        }

        public ImagingCapabilities Imaging
        {
            get{ return m_imaging; }
            set { m_imaging = value; }
        }

        public MediaCapabilities Media
        {
            get { return m_media; }
            set { m_media = value; }
        }

        public PTZCapabilities PTZ
        {
            get { return m_PTZ; }
            set { m_PTZ = value; }
        }
        #region

        /// <summary>
        /// Splits the reply and walks it with one running index, so each field's position depends
        /// on how many reads come before it; inserting or removing one read shifts every later
        /// field. Example: a reply of 5 elements (0 to 4) fills the analytics group and
        /// Device.XAddr, then every later flag becomes false, every count 0 and every address
        /// empty.
        /// </summary>
        public void ReadCallbackData(string callbackData)
        {
            // This call sits outside the try block, so an exception while splitting reaches the
            // caller instead of being logged.
            parser.SetData(callbackData);
            // Starts at 1 because element 0 is the value CheckIsSetReply and CheckIsRequestReply
            // read as the reply kind.
            int index = 1;

            try
            {
                m_analytics.XAddr = parser.GetDataString(index++);
                // A flag is true only when the element parses to exactly 1; "0", "2", "true", a
                // blank or a missing element all give false.
                m_analytics.RuleSupport = (parser.GetDataInt(index++) == 1 ? true : false);
                m_analytics.AnalyticsModuleSupport = (parser.GetDataInt(index++) == 1 ? true : false);

                m_device.XAddr = parser.GetDataString(index++);
                m_device.Newtork.IPFilter = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Newtork.ZeroConfiguration = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Newtork.IpVersion6 = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Newtork.DynDNS = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.System.DiscoveryResolve = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.System.DescoveryBye = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.System.RemoteDiscovery = (parser.GetDataInt(index++) == 1 ? true : false);                
                m_device.System.SystemBackup = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.System.SystemLogging = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.System.FirmwareUpgrade = (parser.GetDataInt(index++) == 1 ? true : false);
                // Version numbers and the IO counts below are kept as raw integers rather than
                // turned into flags.
                m_device.System.SupportedVersion.Major = parser.GetDataInt(index++);
                m_device.System.SupportedVersion.Minor = parser.GetDataInt(index++);
                m_device.IO.InputConnectors = parser.GetDataInt(index++);
                m_device.IO.RelayOutputs = parser.GetDataInt(index++);
                m_device.Security.TLS1_1 = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Security.TLS1_2 = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Security.OnboardKeyGeneration = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Security.AccessPolicyConfig = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Security.X_509Token = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Security.SAMLToken = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Security.KerberosToken = (parser.GetDataInt(index++) == 1 ? true : false);
                m_device.Security.RELToken = (parser.GetDataInt(index++) == 1 ? true : false);

                // The events group continues at element 27, directly after the eight security
                // flags, with no gap.
                m_events.XAddr = parser.GetDataString(index++);
                m_events.WSSubscriptionPolicySupport = (parser.GetDataInt(index++) == 1 ? true : false);
                m_events.WSPullPointSupport = (parser.GetDataInt(index++) == 1 ? true : false);
                m_events.WSPausableSubscriptionManagerInterfaceSupport = (parser.GetDataInt(index++) == 1 ? true : false);

                m_imaging.XAddr = parser.GetDataString(index++);

                m_media.XAddr = parser.GetDataString(index++);
                m_media.StreamCapabilities.RTPMulticast = (parser.GetDataInt(index++) == 1 ? true : false);
                m_media.StreamCapabilities.RTP_TCP = (parser.GetDataInt(index++) == 1 ? true : false);
                m_media.StreamCapabilities.RTP_RTSP_TCP = (parser.GetDataInt(index++) == 1 ? true : false);

                // Last read, element 36; any trailing elements beyond it are ignored.
                m_PTZ.XAddr = parser.GetDataString(index++);
            }
            catch (Exception ex)
            {
                // Any exception, such as one from a group set to null through a public setter, is
                // logged and swallowed; fields assigned before it keep their new values and later
                // fields keep their old ones.
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        #endregion
    }
}
