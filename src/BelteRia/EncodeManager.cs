/*
 * Serializes a GetRaidStatusMsg to ASCII-encoded XML bytes in memory, mirroring the decoder; on
 * any exception it logs and returns the bytes from the last successful call, or null if there was
 * none.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;


using MelveTix;

namespace BelteRia
{
    public class EncodeManager
    {
        byte[] m_result;

        public byte[] Encode(RaidControlGlobal.GetRaidStatusMsg raidInfo)
        {
            try
            {
                MemoryStream memStream = new MemoryStream();
                XmlTextWriter xw = new XmlTextWriter(memStream, Encoding.ASCII);
                m_xs.Serialize(xw, raidInfo);

                // BaseStream is the same memStream handed to the writer, so ToArray copies
                // everything serialized into it.
                memStream = (MemoryStream)xw.BaseStream;
                m_result = memStream.ToArray();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return m_result;
        }

        XmlSerializer m_xs = new XmlSerializer(typeof(RaidControlGlobal.GetRaidStatusMsg));
    }
}
