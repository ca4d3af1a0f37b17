/*
 * Checks that a 2x2 video layout with one assigned panel and one zoom region saves to XML and
 * reads back equal. It also checks that failed reads and writes return null or false. Finally, it
 * confirms the grid picked for a number of sites is the smallest one that holds them.
 */
using System.IO;
using VideoViewXml;
using Xunit;

namespace Tests.Parts
{
    public class VideoViewXmlTests
    {
        [Fact]
        public void SavedLayoutReadsBackEqual()
        {
            VideoView view = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view2x2);
            view.VideoPanels[1].SiteID = "00000042";
            view.VideoPanels[1].CamIndex = 3;
            // Zoom info for an Event unit at SDK index 5; the read-back lookup uses that same unit
            // type and index.
            var roi = new VV.ROIManager.ROIInfo { UnitType = VV.GlobalConnectionManager.UnitTypes.Event, ZoomedSiteID = "42", ZoomedSdkIndex = 5 };
            roi.m_zoomRatio.RightRatio = 0.5f;
            view.RoiManager.UpdateRoiInfo(roi);
            // A random temp file name keeps separate runs apart.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");

            var serialization = new VideoViewSerialization();
            Assert.True(serialization.SerializeFile(path, view));
            VideoView read = serialization.DeserializeAllXMLtoVideoView(path);

            Assert.Equal(4, read.Count);
            Assert.True(read.Equals(view));
            Assert.Equal(0.5f, read.RoiManager.GetRoiInfo(VV.GlobalConnectionManager.UnitTypes.Event, 5).ZoomRatio.RightRatio);
            // A missing file reads back as null, and a path inside a missing folder saves as false
            // rather than throwing.
            Assert.Null(serialization.DeserializeAllXMLtoVideoView(path + ".missing"));
            Assert.False(serialization.SerializeFile(Path.Combine(path + ".missing", "x.xml"), view));
        }

        [Fact]
        public void SmallestGridHoldsTheSites()
        {
            // 10 sites need a 3x4 grid of 12 panels, 37 need 48, and 100 exceed the largest grid,
            // which has 64.
            Assert.Equal(VideoViewStyles.Style.view3x4, VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(10).Style);
            Assert.Equal(48, VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(37).Count);
            Assert.Equal(64, VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(100).Count);
        }
    }
}
