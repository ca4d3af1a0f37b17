/*
 * Turns a byte array of serialized XML back into a GetRaidStatusMsg through one reused
 * XmlSerializer, keeping the last decoded message in a field so that a failed decode returns the
 * previous result.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using MelveTix;

namespace BelteRia
{
    public class DecodeManager
    {
        /// <summary>
        /// Holds the latest successful result; until a decode succeeds it stays default, with
        /// messageList null.
        /// </summary>
        RaidControlGlobal.GetRaidStatusMsg m_raidStatusMsg;
        XmlSerializer m_xs = new XmlSerializer(typeof(RaidControlGlobal.GetRaidStatusMsg));

        public RaidControlGlobal.GetRaidStatusMsg Decode(byte[] pXmlizedString)
        {
            try
            {
                using (MemoryStream memStream = new MemoryStream(pXmlizedString))
                {
                    XmlTextWriter xw = new XmlTextWriter(memStream, Encoding.ASCII);
                    m_raidStatusMsg = (RaidControlGlobal.GetRaidStatusMsg)m_xs.Deserialize(memStream);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return m_raidStatusMsg;
        }
    }
}
