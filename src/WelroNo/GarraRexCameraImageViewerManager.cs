/*
 * Fetches reference camera images for one site through an IC.VVInfoClient and hands them to
 * subscribers through events. A site ID picks a CameraNameList from the array set beforehand, and
 * its flags form the camera bit mask sent with an info request. The info reply yields the site's
 * camera indexes and names, and can trigger a request for the first entry's image as the default.
 * GetAllReferenceImage switches to a second mode that requests the images of a supplied list one
 * at a time and collects them in a dictionary until every entry has arrived. Both flows share the
 * current site ID and the reply handlers, so a new request overwrites state that an unfinished one
 * still reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GarraRex.Objects;

using CalroZa;

namespace WelroNo
{
    public class GarraRexCameraImageViewerManager : IDisposable
    {
        #region Declaration

        private const int CAM_INDEX_START = 0;

        /// <summary>
        /// Requests go to this client together with the delegate fields below, which wrap the same
        /// handlers this class subscribes to the client's events with.
        /// </summary>
        private IC.VVInfoClient m_ic;

        // Delegates
        private delegate void ReceiveCamerNameListDel(object sender, CameraNameList[] listsObjs);
        public delegate void GetSiteCameraImageInfoDel(List<SiteCameraImageInfo> siteCameraImageInfoList);
        public delegate void GetSiteACameraImageDataDel(SiteCameraImageInfo siteCameraImageInfo, System.Drawing.Image image);
        public delegate void GetDefaultReferenceImageEvent(string siteID, System.Drawing.Image defaultImage);
        public delegate void GetAllCamReferenceImageEvent(string siteID, Dictionary<SiteCameraImageInfo, System.Drawing.Image> camInfoList);
        public delegate void GetCameraListWithRefImageAvailable(string siteID, List<int> camIndex, List<string> cameraName, List<SiteCameraImageInfo> siteCameraImageInfoList);

        private ReceiveCamerNameListDel m_receiveCamerNameListDel = null;
        private GetSiteCameraImageInfoDel m_getSiteCameraImageInfoDel = null;
        private GetSiteACameraImageDataDel m_getSiteACameraImageDataDel = null;

        // Events
        public event GetDefaultReferenceImageEvent OnGetDefaultReferenceImageEvent = null;
        public event GetAllCamReferenceImageEvent OnGetAllCamReferenceImageEvent = null;
        public event GetCameraListWithRefImageAvailable OnGetCameraListWithRefImageAvailable = null;

        public enum SortingType
        {
            OneImage,
            MultiImage
        }

        private CameraNameList m_cameraNameList = null;
        private CameraNameList[] m_listsObjs = null;

        List<SiteCameraImageInfo> m_siteCameraImageInfoList = new List<SiteCameraImageInfo>();

        /// <summary>
        /// Width limit passed to ResizeImageToMaxWith; it stays 0 when the single-argument
        /// constructor is used.
        /// </summary>
        private int m_maxWidth = 0;

        private string m_siteID = string.Empty;

        /// <summary>
        /// True while GetAllReferenceImage's one-by-one collection runs; it sends image replies
        /// into the dictionary instead of the default-image event, and is cleared when the last
        /// image arrives.
        /// </summary>
        private bool m_isGettingAllCamImageOfASite = false;

        /// <summary>
        /// Images collected in all-camera mode, keyed by the info object; its Count also serves as
        /// the index of the next entry to request from m_getAllSiteCamImageInfoList.
        /// </summary>
        Dictionary<SiteCameraImageInfo, System.Drawing.Image> m_getAllSiteCamImageInfoDictionary = new Dictionary<SiteCameraImageInfo, System.Drawing.Image>();
        List<SiteCameraImageInfo> m_getAllSiteCamImageInfoList = null;

        #endregion

        #region Construct & Destruct

        public GarraRexCameraImageViewerManager(IC.VVInfoClient ic, int maxWidth)
        {
            this.m_ic = ic;

            InitialGarraRexCameraImageViewerManager();

            this.m_maxWidth = maxWidth;
        }

        public GarraRexCameraImageViewerManager(IC.VVInfoClient ic)
        {
            this.m_ic = ic;

            InitialGarraRexCameraImageViewerManager();
        }

        private void InitialGarraRexCameraImageViewerManager()
        {
            this.m_ic.OnGetSiteCameraImageInfoEvent += new IC.VVInfoClient.GetSiteCameraImageInfoEvent(m_ic_OnGetSiteCameraImageInfoEvent);
            this.m_ic.OnGetSiteACameraImageDataEvent += new IC.VVInfoClient.GetSiteACameraImageDataEvent(m_ic_OnGetSiteACameraImageDataEvent);

            // These delegates wrap the same handlers and are passed to the client with each
            // request.
            this.m_getSiteCameraImageInfoDel = new GetSiteCameraImageInfoDel(this.m_ic_OnGetSiteCameraImageInfoEvent);
            this.m_getSiteACameraImageDataDel = new GetSiteACameraImageDataDel(this.m_ic_OnGetSiteACameraImageDataEvent);
        }

        #endregion

        #region Configuration Method

        public void SetCameraNameList(CameraNameList[] listsObjs)
        {
            this.m_listsObjs = listsObjs;
        }

        /// <summary>
        /// Picks the first entry of the configured array whose site ID equals m_siteID numerically;
        /// the parameter is not read, and the caller sets m_siteID to the same value first. A null
        /// element throws inside the try, which leaves the choice null.
        /// </summary>
        private void GetCameraNameListBySiteID(string siteID)
        {
            try
            {
                // If nothing matches or the array is null, no name list is chosen for the site.
                this.m_cameraNameList = null;
                if (this.m_listsObjs != null)
                {
                    for (int i = 0; i < this.m_listsObjs.Length; i++)
                    {
                        if (CompareSiteID(this.m_listsObjs[i].siteID, this.m_siteID))
                        {
                            this.m_cameraNameList = this.m_listsObjs[i];
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Get Method

        private void GetSiteCameraImageInfo()
        {
            // With no name list chosen, no request is sent, so neither event fires for this site.
            if (this.m_cameraNameList != null)
            {
                // 取得camera參考畫面資訊
                this.m_ic.GetSiteCameraImageInfo(this.m_getSiteCameraImageInfoDel,
                    m_siteID,
                    this.GetCamMask(this.m_cameraNameList),
                    CAM_INDEX_START);
            }
        }

        /// <summary>
        /// Handles the info reply: it gathers each camera index of the current site once, in reply
        /// order, looks up its name in the chosen list, and reports them along with the full reply.
        /// Then, if a default-image subscriber exists, it requests the image of the reply's first
        /// entry, or reports null when the reply is empty.
        /// </summary>
        private void m_ic_OnGetSiteCameraImageInfoEvent(List<SiteCameraImageInfo> siteCameraImageInfoList)
        {
            if (this.OnGetCameraListWithRefImageAvailable != null)
            {
                List<int> camIndexList = new List<int>();
                List<string> cameraNameList = new List<string>();

                for (int i = 0; i < siteCameraImageInfoList.Count; i++)
                {
                    // Site IDs compare as integers, so "07" and "7" match; the Contains check
                    // drops repeats, so reply indexes 0, 2, 0 give [0, 2].
                    if (CompareSiteID(siteCameraImageInfoList[i].SiteID, this.m_siteID) && !camIndexList.Contains(siteCameraImageInfoList[i].CamIndex))
                    {
                        camIndexList.Add(siteCameraImageInfoList[i].CamIndex);
                        cameraNameList.Add(GetCameraNameByCamIndex(siteCameraImageInfoList[i].CamIndex));
                    }
                }
                if (camIndexList.Count != cameraNameList.Count)
                {
                    camIndexList.Clear();
                    cameraNameList.Clear();
                }
                this.OnGetCameraListWithRefImageAvailable(this.m_siteID, camIndexList, cameraNameList, siteCameraImageInfoList);
            }
            // 取得預設畫面
            if (this.OnGetDefaultReferenceImageEvent != null)
            {
                if (siteCameraImageInfoList.Count > 0)
                {
                    // The image reply arrives in m_ic_OnGetSiteACameraImageDataEvent, which
                    // reports it as the default image only when all-camera mode is off.
                    GetSiteACameraImageData(siteCameraImageInfoList[0]);
                }
                else
                {
                    this.OnGetDefaultReferenceImageEvent(this.m_siteID, null);
                }
            }
        }

        // 取得camera畫面
        private void GetSiteACameraImageData(SiteCameraImageInfo siteCameraImageInfo)
        {
            this.m_ic.GetSiteACameraImageData(this.m_getSiteACameraImageDataDel, siteCameraImageInfo);
        }

        public class SiteCamInfo
        {
            public string siteID;
            public int camIndex;
            public int sdkIndex;
        }

        /// <summary>
        /// Outside all-camera mode, the resized image goes straight to the default-image subscriber
        /// and nothing is stored.
        /// </summary>
        private void m_ic_OnGetSiteACameraImageDataEvent(SiteCameraImageInfo siteCameraImageInfo, System.Drawing.Image image)
        {
            if (!this.m_isGettingAllCamImageOfASite)
            {
                if (this.OnGetDefaultReferenceImageEvent != null)
                {
                    this.OnGetDefaultReferenceImageEvent(this.m_siteID, EnvironmentManager.ResizeImageToMaxWith(image, this.m_maxWidth));
                }
            }
            else
            {
                bool bFind = false;
                foreach (SiteCameraImageInfo sora in this.m_getAllSiteCamImageInfoDictionary.Keys)
                {
                    // Matches on numeric site ID and camera index, and Convert.ToInt32 throws on a
                    // non-numeric ID. The break right after Add is required because the dictionary
                    // may not change while its keys are being enumerated.
                    if (Convert.ToInt32(sora.SiteID) == Convert.ToInt32(siteCameraImageInfo.SiteID) &&
                        sora.CamIndex == siteCameraImageInfo.CamIndex)
                    {
                        this.m_getAllSiteCamImageInfoDictionary.Add(siteCameraImageInfo, EnvironmentManager.ResizeImageToMaxWith(image, this.m_maxWidth));
                        bFind = true;
                        break;
                    }
                }

                // An unmatched image is added unless the same key object is already present.
                if (!bFind && !this.m_getAllSiteCamImageInfoDictionary.ContainsKey(siteCameraImageInfo))
                {
                    this.m_getAllSiteCamImageInfoDictionary.Add(siteCameraImageInfo, EnvironmentManager.ResizeImageToMaxWith(image, this.m_maxWidth));
                }

                bool isHaveImage = false;

                // The dictionary count is the index of the next entry to request. With 3 entries,
                // the first image makes the count 1, so entry 1 is requested; after the third
                // image the count equals 3 and collection ends. A reply that adds no entry leads
                // to the same index being requested again.
                if (this.m_getAllSiteCamImageInfoDictionary.Count < this.m_getAllSiteCamImageInfoList.Count)
                {
                    this.GetSiteACameraImageData(this.m_getAllSiteCamImageInfoList[this.m_getAllSiteCamImageInfoDictionary.Count]);
                    isHaveImage = true;
                }

                if (!isHaveImage)
                {
                    // The flag is cleared before the event is raised, so later image replies take
                    // the default-image path again.
                    this.m_isGettingAllCamImageOfASite = false;
                    // 有取到Site所有攝影機畫面
                    if (this.OnGetAllCamReferenceImageEvent != null)
                    {
                        this.OnGetAllCamReferenceImageEvent(this.m_siteID, this.m_getAllSiteCamImageInfoDictionary);
                    }
                }
            }
        }

        #endregion

        #region Operate Method

        /// <summary>
        /// Repeats the info request for the site and name list chosen by the last
        /// GetReferenceImage(siteID) call.
        /// </summary>
        public void GetReferenceImage()
        {
            this.GetSiteCameraImageInfo();
        }

        /// <summary>
        /// Starts all-camera collection for the given list, which is kept by reference and read as
        /// replies arrive. An empty list returns false without a request or event and leaves the
        /// collecting flag as it was.
        /// </summary>
        public bool GetAllReferenceImage(string siteID, List<SiteCameraImageInfo> siteCameraImageInfoList)
        {
            this.m_siteID = siteID;
            this.m_getAllSiteCamImageInfoDictionary.Clear();
            this.m_getAllSiteCamImageInfoList = siteCameraImageInfoList;

            if (siteCameraImageInfoList.Count > 0)
            {
                this.m_isGettingAllCamImageOfASite = true;
                GetSiteACameraImageData(siteCameraImageInfoList[0]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null or empty IDs return false. Otherwise the method returns true, even when no name
        /// list matches and nothing is requested.
        /// </summary>
        public bool GetReferenceImage(string siteID)
        {
            if (string.IsNullOrEmpty(siteID))
            {
                return false;
            }
            this.m_siteID = siteID;
            GetCameraNameListBySiteID(this.m_siteID);
            GetSiteCameraImageInfo();
            return true;
        }

        /// <summary>
        /// Both IDs are parsed as int; a null, non-numeric or out-of-range ID makes the comparison
        /// false instead of throwing.
        /// </summary>
        private bool CompareSiteID(string siteID1, string siteID2)
        {
            try
            {
                int iSiteID1 = int.Parse(siteID1);
                int iSiteID2 = int.Parse(siteID2);
                if (iSiteID1 == iSiteID2)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Misc Method

        /// <summary>
        /// Sets bit i for each camera that is installed, accessible and active, so if only cameras
        /// 0 and 2 qualify the mask is 1 + 4 = 5. The loop length comes from the chosen list's name
        /// array, and the flag arrays are read at the same indexes. Only bits 0 to 15 fit in the
        /// ushort result.
        /// </summary>
        private ushort GetCamMask(CameraNameList cameraNameList)
        {
            ushort camMask = 0;
            for (int i = 0; i < this.m_cameraNameList.cameraNameList.Length; i++)
            {
                if (cameraNameList.cameraIsInstalled[i] &&
                    cameraNameList.cameraIsAccessable[i] &&
                    cameraNameList.cameraIsActive[i])
                {
                    camMask += (ushort)(1 << i);
                }
            }
            return camMask;
        }

        // Get the camera name by camera index
        private string GetCameraNameByCamIndex(int camIndex)
        {
            // An index past the end of the name array yields an empty name.
            if (this.m_cameraNameList.cameraNameList.Length > camIndex)
            {
                return this.m_cameraNameList.cameraNameList[camIndex];
            }
            return string.Empty;
        }

        // Dispose
        public void Dispose()
        {
            // Dispose event
            this.m_ic.OnGetSiteCameraImageInfoEvent -= new IC.VVInfoClient.GetSiteCameraImageInfoEvent(m_ic_OnGetSiteCameraImageInfoEvent);
            // Removing a new delegate with the same target and method detaches the subscriptions
            // added in the constructor; the request delegate fields are left as they are.
            this.m_ic.OnGetSiteACameraImageDataEvent -= new IC.VVInfoClient.GetSiteACameraImageDataEvent(m_ic_OnGetSiteACameraImageDataEvent);
        }

        #endregion
    }
}
