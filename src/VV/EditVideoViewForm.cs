using System.Windows.Forms;
using VideoViewXml;

namespace VV
{
    /// <summary>
    /// Changes a stored connection profile: the profile's file is fetched from IC by its ID and
    /// shown in AddVideoViewForm's fields.
    /// </summary>
    public class EditVideoViewForm : AddVideoViewForm
    {
        private delegate void VideoViewFileDel(object sender, string filename, string ID);

        /// <param name="isCheckNumOfCam">Whether only layouts with no more slots than maxNumOfCam are offered.</param>
        public EditVideoViewForm(ref IC.VVInfoClient ic, ImageList autoViewImageList, bool isCheckNumOfCam, int maxNumOfCam)
            : base(ic, autoViewImageList, isCheckNumOfCam, maxNumOfCam, "Edit Connection Profile", "Update")
        {
            m_ic.OnVideoViewXMLFileReceivedEvent += new IC.VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
        }

        /// <summary>Asks IC for the stored profile with this ID; it is shown when its file arrives.</summary>
        public void SetGroupVideoViewObj(string videoViewID)
        {
            m_ic.RequestGVideoViewFile(videoViewID, new VideoViewFileDel(m_ic_OnVideoViewXMLFileReceivedEvent));
        }

        private void m_ic_OnVideoViewXMLFileReceivedEvent(object sender, string filename, string ID)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new VideoViewFileDel(m_ic_OnVideoViewXMLFileReceivedEvent), sender, filename, ID);
                return;
            }
            VideoView videoView = new VideoViewSerialization().DeserializeAllXMLtoVideoView(filename);
            if (videoView != null)
            {
                ShowVideoView(videoView);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_ic.OnVideoViewXMLFileReceivedEvent -= new IC.VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
            }
            base.Dispose(disposing);
        }
    }
}
