/*
 * Plain data holders with no behaviour of their own. UpnpObj carries a device's network, identity
 * and related settings as public fields. OnvifStreamCodec pairs a codec name with a list of
 * profile names. VideoConfigurationStreamCodec groups several lists, including a list of
 * OnvifStreamCodec entries, behind get/set properties. Every constructor fills fields with zero,
 * empty strings or empty lists, so new objects start with no null members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using TalneRo;

namespace SiteManagementCtrl
{
    /// <summary>
    /// Settings are public mutable fields with no validation, so callers write them directly;
    /// m_port is bounded only by the ushort range of 0 to 65535.
    /// </summary>
    public class UpnpObj
    {
        public short m_ip_mode;
        public string m_ip;
        public ushort m_port;
        public string m_netmask;
        public string m_gateway;
        public short m_dns_mode;
        public string m_dns1;
        public string m_dns2;
        public string m_site_name;
        public string m_serial_num;
        public string m_model_name;
        public short m_surelink_enable;
        public string m_surelink_addr;
        public short m_surelink_refresh_time;
        public string m_surelink_domain1;
        public string m_surelink_domain2;
        public short m_factoryReset_enable;
        public short m_resetPwd_enable;

        /// <summary>
        /// Every numeric field starts at 0 and every string at String.Empty, so readers of a fresh
        /// object need no null checks until a caller assigns null.
        /// </summary>
        public UpnpObj()
        {
            m_ip_mode = 0;
            m_ip = String.Empty;
            m_port = 0;
            m_netmask = String.Empty;
            m_gateway = String.Empty;
            m_dns_mode = 0;
            m_dns1 = String.Empty;
            m_dns2 = String.Empty;

            m_site_name = String.Empty;
            m_serial_num = String.Empty;
            m_model_name = String.Empty;

            m_surelink_enable = 0;
            m_surelink_addr = String.Empty;
            m_surelink_refresh_time = 0;
            m_surelink_domain1 = String.Empty;
            m_surelink_domain2 = String.Empty;

            m_factoryReset_enable = 0;
            m_resetPwd_enable = 0;
        }
    }

    /// <summary>
    /// Holds one codec name and the profile names listed under it; both start empty.
    /// </summary>
    public class OnvifStreamCodec
    {
        private string m_codec;
        private List<string> m_profileList;

        public OnvifStreamCodec()
        {
            m_codec = String.Empty;
            m_profileList = new List<string>();
        }

        public string Codec
        {
            get { return m_codec; }
            set { m_codec = value; }
        }
        /// <summary>
        /// The getter returns the internal list itself, not a copy, so adding to it changes this
        /// object; the setter replaces the reference and will also accept null.
        /// </summary>
        public List<string> ProfileList
        {
            get { return m_profileList; }
            set { m_profileList = value; }
        }
    }
    public class VideoConfigurationStreamCodec
    {
        private List<string> m_videoStreamList;
        private List<OnvifStreamCodec> m_videoCodexList;
        private List<string> m_videoConfigurationList;
        private List<OnvifVideoConfigurationDetailObj> m_onvifVideoConfigurationDetailObjList;
        /// <summary>
        /// Only the outer list is created here; each inner List&lt;bool&gt; must be added by a
        /// caller before it can be indexed.
        /// </summary>
        private List<List<bool>> m_protocolSupportListList;

        /// <summary>
        /// All five lists start empty rather than null, so callers can enumerate or Add to them at
        /// once.
        /// </summary>
        public VideoConfigurationStreamCodec()
        {
            m_videoStreamList = new List<string>();
            m_videoCodexList = new List<OnvifStreamCodec>();
            m_videoConfigurationList = new List<string>();
            m_onvifVideoConfigurationDetailObjList = new List<OnvifVideoConfigurationDetailObj>();
            m_protocolSupportListList = new List<List<bool>>();
        }

        public List<string> VideoStreamList
        {
            get { return m_videoStreamList; }
            set { m_videoStreamList = value; }
        }

        public List<string> VideoConfigurationList
        {
            get { return m_videoConfigurationList; }
            set { m_videoConfigurationList = value; }
        }

        public List<OnvifVideoConfigurationDetailObj> OnvifVideoConfigurationDetailObjList
        {
            get { return m_onvifVideoConfigurationDetailObjList; }
            set { m_onvifVideoConfigurationDetailObjList = value; }
        }

        public List<List<bool>> ProtocolSupportListList
        {
            get { return m_protocolSupportListList; }
            set { m_protocolSupportListList = value; }
        }

        public List<OnvifStreamCodec> VideoCodexList
        {
            get { return m_videoCodexList; }
            set { m_videoCodexList = value; }
        }
    }
}
