/*
 * Fetches one reference still image for a site camera through the embedded ActiveX video control,
 * saves it to disk and reports the outcome asynchronously. RequestReferenceImageFromSdk records
 * the site and camera, sets IsUpdating and connects. When the control reports the Live state, a
 * timer starts polling for a frame. The first frame received is redrawn at the reported size,
 * saved to the site's reference-picture path and passed to OnImageReceivedEvent. An undecodable
 * frame, an SDK error or running out of polls reports failure instead. Each of these outcomes
 * disconnects the control and stops the timer.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace VV
{
    public partial class SiteReferenceImageCacheCtrl : UserControl
    {
        /// <summary>
        /// siteId and camIndex echo the request; on failure image is null, path is empty and
        /// isSuccess is false.
        /// </summary>
        public delegate void ImageReceivedEvent(string siteId,
                                                int camIndex,
                                                Image image,
                                                string path,
                                                bool isSuccess);

        /// <summary>
        /// Polls left before giving up; it is reset to 100 on Live. The timer's Interval is never
        /// set, so with the default of 100 ms this allows roughly ten seconds.
        /// </summary>
        private int m_timerAcquireImageTimeout;

        /// <summary>
        /// True from a request until a result or a failure is reported to a subscriber.
        /// </summary>
        public bool IsUpdating
        {
            get
            {
                return m_isupdating;
            }
        }

        public event SiteReferenceImageCacheCtrl.ImageReceivedEvent OnImageReceivedEvent;

        private string m_sdkSiteId = "";
        private int m_camIndex;
        private bool m_isupdating;
        public SiteReferenceImageCacheCtrl()
        {
            this.InitializeComponent();
            this.axGarraRex_VMS.nx_on_system_state_changed += new AxMeldeLin._DGarraRex_VMSEvents_nx_on_system_state_changedEventHandler(this.axGarraRex_VMS_nx_on_system_state_changed);
            this.axGarraRex_VMS.nx_on_error += new AxMeldeLin._DGarraRex_VMSEvents_nx_on_errorEventHandler(this.axGarraRex_VMS_nx_on_error);
        }

        public void Init(short videoMode)
        {
            this.axGarraRex_VMS.nx_video_module = videoMode;
        }

        public void RequestReferenceImageFromSdk(string siteId, int camIndex, string url, string pwd)
        {
            this.m_isupdating = true;
            this.m_sdkSiteId = siteId;
            this.m_camIndex = camIndex;
            // The camera number is camIndex plus one, so camIndex 0 selects camera 1. nxc_connect
            // is set last, after all connection parameters are in place.
            this.axGarraRex_VMS.nxc_camera = (short)(camIndex + 1);
            this.axGarraRex_VMS.nxc_url = url;
            this.axGarraRex_VMS.nxc_pwd = pwd;
            this.axGarraRex_VMS.nxc_connect_type = 0;
            this.axGarraRex_VMS.nxc_connect = true;
        }

        private Image byteArrayToImage(byte[] byteArrayIn)
        {
            Image result;
            try
            {
                using (MemoryStream memoryStream = new MemoryStream(byteArrayIn))
                using (Image decoded = Image.FromStream(memoryStream))
                {
                    // Copying into a new Bitmap lets both the stream and the decoded image be
                    // disposed, because an image from Image.FromStream needs its stream kept open.
                    // Any decode failure is swallowed and yields null.
                    Image image = new Bitmap(decoded);
                    result = image;
                    return result;
                }
            }
            catch
            {
            }
            result = null;
            return result;
        }

        private void axGarraRex_VMS_nx_on_system_state_changed(object sender, AxMeldeLin._DGarraRex_VMSEvents_nx_on_system_state_changedEvent e)
        {
            // Only the Live state starts polling; every other state is ignored.
            if (e.state == (int)SDKContainer.SDKState.Live)
            {
                this.m_timerAcquireImageTimeout = 100;
                this.timerAcquireImage.Enabled = true;
            }
        }

        private void axGarraRex_VMS_nx_on_error(object sender, AxMeldeLin._DGarraRex_VMSEvents_nx_on_errorEvent e)
        {
            this.axGarraRex_VMS.nxc_connect = false;
            this.timerAcquireImage.Enabled = false;
            // Failure is reported only while a request is still outstanding. Slot 2 stays null,
            // so the handler gets a null image, an empty path and false.
            if (this.m_isupdating && this.OnImageReceivedEvent != null)
            {
                this.m_isupdating = false;
                SiteReferenceImageCacheCtrl.ImageReceivedEvent handler = this.OnImageReceivedEvent;
                object[] handlerArgs = new object[5];
                handlerArgs[0] = this.m_sdkSiteId;
                handlerArgs[1] = this.m_camIndex;
                handlerArgs[3] = "";
                handlerArgs[4] = false;
                base.BeginInvoke(handler, handlerArgs);
            }
        }

        private void timerAcquireImage_Tick(object sender, EventArgs e)
        {
            short status = 0;
            short channel = 0;
            short width = 0;
            short height = 0;
            int dataSize = 0;
            string info = "";
            // A negative status or null data counts as no frame yet and uses up one poll.
            object imageData = this.axGarraRex_VMS.TS_get_image_variant(ref status, ref channel, ref width, ref height, ref dataSize, ref info);
            if (status >= 0 && imageData != null)
            {
                Image image = this.byteArrayToImage((byte[])imageData);
                if (image != null)
                {
                    string referencePicPath = EnvironmentManager.GetReferencePicPath(Convert.ToInt32(this.m_sdkSiteId), this.m_camIndex);
                    // The saved file takes the width and height the SDK reports, with the decoded
                    // image drawn from the top-left corner; the event carries the decoded image
                    // itself, not this bitmap.
                    Bitmap bitmap = new Bitmap(width, height);
                    Graphics graphics = Graphics.FromImage(bitmap);
                    graphics.DrawImage(image, new Point(0, 0));
                    graphics.Dispose();
                    if (!Directory.Exists(referencePicPath))
                    {
                        // CreateDirectory does nothing for an existing directory, so the site's
                        // folder is ensured before Save writes the file.
                        Directory.CreateDirectory(EnvironmentManager.GetReferencePicDirectory(Convert.ToInt32(this.m_sdkSiteId)));
                    }
                    bitmap.Save(referencePicPath);
                    if (this.OnImageReceivedEvent != null)
                    {
                        this.m_isupdating = false;
                        this.BeginInvoke(this.OnImageReceivedEvent, new object[]
					{
						this.m_sdkSiteId,
						this.m_camIndex,
						image,
						referencePicPath,
						true
					});
                    }
                }
                else if (this.OnImageReceivedEvent != null)
                {
                    this.m_isupdating = false;
                    this.BeginInvoke(this.OnImageReceivedEvent, new object[] { this.m_sdkSiteId, this.m_camIndex, null, "", false });
                }
                // Any frame ends the request, whether or not it could be decoded.
                this.axGarraRex_VMS.nxc_connect = false;
                ((Timer)sender).Enabled = false;
                return;
            }
            this.m_timerAcquireImageTimeout--;
            // Failure is reported once, when the count reaches zero; the control is disconnected
            // at that point even if nobody is listening.
            if (this.m_timerAcquireImageTimeout <= 0 && this.OnImageReceivedEvent != null)
            {
                this.m_isupdating = false;
                SiteReferenceImageCacheCtrl.ImageReceivedEvent handler = this.OnImageReceivedEvent;
                object[] handlerArgs = new object[5];
                handlerArgs[0] = this.m_sdkSiteId;
                handlerArgs[1] = this.m_camIndex;
                handlerArgs[3] = "";
                handlerArgs[4] = false;
                base.BeginInvoke(handler, handlerArgs);
            }
            if (this.m_timerAcquireImageTimeout <= 0)
            {
                this.axGarraRex_VMS.nxc_connect = false;
                ((Timer)sender).Enabled = false;
            }
        }


    }
}
