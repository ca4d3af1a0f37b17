/*
 * Holds one video resolution (width and height) tagged with a video configuration name, and
 * decodes a reply into a list of exactly three such entries. ReadCallbackData creates its own
 * parser and returns either all three entries or, after logging, an empty list.
 */
using System;
using System.Collections.Generic;
using MelveTix;

namespace TalneRo
{
    public class OnvifVideoResolutionObj
    {
        int myVar;
        int m_width;
        int m_height;
        string m_videoConfigName = string.Empty;

        public string VideoConfigName { get { return m_videoConfigName; } set { m_videoConfigName = value; } }
        public int Width { get{ return m_width; } set{ m_width = value; } }
        public int Height { get { return m_height; } set { m_height = value; } }

        public OnvifVideoResolutionObj()
        {
        }

        /// <summary>
        /// This constructor leaves VideoConfigName as the empty string.
        /// </summary>
        public OnvifVideoResolutionObj(int width, int height)
        
        {
            m_width  = width;
            m_height = height;
        }

        /// <summary>
        /// Reads element 1 as the configuration name shared by every entry, then width and height
        /// pairs from elements 2 to 7; anything after that is ignored. Convert.ToInt32 throws on
        /// the empty string GetDataString returns for a missing element, so a reply shorter than 8
        /// elements, or any non-numeric or overflowing size, ends in the catch. Example:
        /// "1[sep]Main[sep]1920[sep]1080[sep]1280[sep]720[sep]640[sep]480" gives three entries
        /// named "Main".
        /// </summary>
        public static List<OnvifVideoResolutionObj> ReadCallbackData(string data)
        {
            List<OnvifVideoResolutionObj> resolutionList = new List<OnvifVideoResolutionObj>();
            int onvifResolutionUnitCount = 3;

            try
            {
                int index = 1;

                OnvifDataParser parser = new OnvifDataParser();
                parser.SetData(data);

                string videoConfigName = parser.GetDataString(index++);

                for (int loop = 0; loop < onvifResolutionUnitCount; loop++)
                {
                    OnvifVideoResolutionObj resolutionInfo = new OnvifVideoResolutionObj();
                    resolutionInfo.VideoConfigName = videoConfigName;
                    resolutionInfo.Width = Convert.ToInt32(parser.GetDataString(index++));
                    resolutionInfo.Height = Convert.ToInt32(parser.GetDataString(index++));
                    resolutionList.Add(resolutionInfo);
                }

                return resolutionList;
            }
            catch (Exception ex)
            {
                // Clearing drops entries added before the failure, so a partial list is never
                // returned.
                resolutionList.Clear();
                AsyncLogWriter.logMessage("OnvifVideoResolutionObj", "Onvif device resolution decode error", AsyncLogWriter.DebugFilterTypes.DF_OnvifDataEvent,
                                                                    AsyncLogWriter.DebugFilterLevels.DF_INFO);
                AsyncLogWriter.logCatch("OnvifVideoResolutionObj", ex);
            }

            return resolutionList;
        }
    }
}
