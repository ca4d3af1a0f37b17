/*
 * Saves a VideoView to XML and loads one back through a single shared VideoViewSerialization
 * instance. The one-argument Serialize writes to a new uniquely named file in a temp folder under
 * the common documents path. The two-argument overload writes to the name it is given.
 * Serialization failures are logged and the path is still returned; nothing is thrown.
 */
using System;
using System.IO;
using VideoViewXml;
using MelveTix;

namespace VV
{
    class VideoViewSerializationManager
    {
        private VideoViewSerialization m_videoViewSerialization = new VideoViewSerialization();
        /// <summary>
        /// Holds the temp folder computed by the most recent one-argument Serialize call. It is
        /// rebuilt on every call.
        /// </summary>
        private string m_tempDataPath = "";

        public VideoViewSerializationManager()
        {

        }

        public string Serialize(VideoView videoView)
        {
            if (videoView == null)
            {
                // A null view produces no file and returns an empty string rather than a path.
                return "";
            }

            //get a tempPath to save the video view files
            m_tempDataPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar;
        
            if( ! Directory.Exists( m_tempDataPath))
            {
                // Directory.CreateDirectory also creates any missing parent folders, so the whole
                // temp path exists after this call.
                Directory.CreateDirectory(m_tempDataPath);
            }

            // The "N" format gives 32 hex digits with no hyphens, so every call writes a new file
            // and never overwrites an earlier one.
            string savedFileName = (m_tempDataPath + Guid.NewGuid().ToString("N") + ".xml");
            
             if (!m_videoViewSerialization.SerializeFile(savedFileName, videoView) )
             {
                 string msg = "Cannot serialize file"; 
                 AsyncLogWriter.logError(this, msg);
             }
             // The path is returned even when SerializeFile reported failure, so the return value
             // alone does not show whether the file was written.
             return savedFileName;
           
        }

        public VideoView Deserialize(string path)
        {
            return m_videoViewSerialization.DeserializeAllXMLtoVideoView(path);
        }

        /// <summary>
        /// Unlike the other overload, this one does no null check and creates no directory. The
        /// view and the name go straight to SerializeFile.
        /// </summary>
        public string Serialize(VideoView videoView, string fileName)
        {
            

            if (!m_videoViewSerialization.SerializeFile(fileName, videoView))
            {
                string msg = "Cannot serialize file";
                AsyncLogWriter.logError(this, msg);
            }
            return fileName;
        }   
    }
}
