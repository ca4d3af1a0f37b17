/*
 * Saves a VideoView to an XML file and reads one back, both through ObjectXMLSerializer with the
 * view's nested types passed alongside. Saving catches any exception, prints it to the console and
 * returns false instead of throwing.
 */
using System;
using System.Xml.Serialization;
using sureSight.VideoView;

namespace VideoViewXml
{
    public class VideoViewSerialization
    {

        public bool SerializeFile(string path, VideoView videoView)
        {
            try
            {
                // The panel, collection, view and ROI manager types are named here because a saved
                // view nests all of them.
                ObjectXMLSerializer<VideoView>.Save(videoView, path, typeof(VideoPanel),
                                              typeof(VideoPanelCollections),
                                              typeof(VideoView),
                                              typeof(VV.ROIManager),
                                              typeof(VV.ROIManager.ROIInfo));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }

            return true;
        }

        public VideoView DeserializeAllXMLtoVideoView(string path)
        {
            VideoView videoView = null;
            // A missing file gives null rather than an exception, so callers must check the
            // result.
            if (System.IO.File.Exists(path) == true)
            {
                videoView = ObjectXMLSerializer<VideoView>.Load(path, typeof(VideoPanel),
                                              typeof(VideoPanelCollections),
                                              typeof(VideoView));
            }
            return videoView;
        }
    }
}
