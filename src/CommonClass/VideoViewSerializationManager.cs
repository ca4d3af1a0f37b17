/*
 * Writes VideoView objects to XML files and reads them back through VideoViewSerialization,
 * logging a failed write instead of throwing.
 */
using System;
using System.IO;
using VideoViewXml;
using ProjectGlobal;
using MelveTix;
using CalroZa;

namespace CommonClass
{
    class VideoViewSerializationManager
    {
       
        VideoViewXml.VideoViewSerialization m_videoViewSerialization = new VideoViewXml.VideoViewSerialization();
        string  m_tempDataPath = "";

        public VideoViewSerializationManager()
        {
           
        }

        /// <summary>
        /// Writes to a new file named by a 32-character hex GUID in a temp folder under the common
        /// documents path, creating the folder when needed. Null input returns an empty string, and
        /// the path is returned even if the write failed.
        /// </summary>
        public string Serialize(VideoView videoView)
        {
            if (videoView == null)
            {
                return "";
            }

            this.m_tempDataPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar;
            if (!Directory.Exists(m_tempDataPath))
            {
                Directory.CreateDirectory(m_tempDataPath);
            }
            String m_mem_stream = m_tempDataPath + Guid.NewGuid().ToString("N")+".xml";
            if (!m_videoViewSerialization.SerializeFile(m_mem_stream, videoView))
            {
                AsyncLogWriter.logError(this, "Cannot serialize file");
            }
           return m_mem_stream;
        }

        public VideoView Deserialize(string path)
        {
           return m_videoViewSerialization.DeserializeAllXMLtoVideoView(path);
        }

        /// <summary>
        /// Writes to the path the caller gives; as above, a failure is only logged and the path is
        /// still returned.
        /// </summary>
        public string Serialize(VideoView videoView, String fileName)
        {
            if (!m_videoViewSerialization.SerializeFile(fileName, videoView))
            {
                AsyncLogWriter.logError(this, "Cannot serialize file");
            }
            return fileName;
        }
    }
}
