/*
 * Collects camera thumbnails for many sites through a VVInfoClient and reports them together in
 * one event. GetAllSiteImage clears both dictionaries, builds a camera bitmask per site and sends
 * one image-info request for each site whose mask is nonzero. Each info response requests image
 * data for each listed camera, and each data response adds a thumbnail, plus a larger default
 * image for a site's first image. A shared counter, started at one as a guard, tracks outstanding
 * info responses; when it reaches zero a GetNothing request is sent, and its handler raises
 * OnGetAllSiteImageEvent with both dictionaries. Close removes the handlers the constructor added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using IC;
using GarraRex.Objects;
using CalroZa;
using EnvironmentManager = CalroZa.EnvironmentManager;

namespace CommonClass
{
    public class CamImageManager
    {
        #region Field

        VVInfoClient m_ic;
        GetSiteCameraImageInfoDel m_getSiteCameraImageInfoDel;
        GetSiteACameraImageDataDel m_getSiteACameraImageDataDel;
        GetNothingEventDel m_getNothingEventDel;
        /// <summary>
        /// Info responses still expected for the current refresh, plus one guard held by
        /// GetAllSiteImage while it sends requests; it is changed only through Interlocked so the
        /// count stays exact if callbacks run on another thread.
        /// </summary>
        int m_pendingInfoCount;
        #endregion

        #region Enum

        public enum SortingType
        { 
            OneImage,
            MultiImage
        }

        #endregion

        #region Delegates & Event

        public delegate void GetSiteCameraImageInfoDel(List<SiteCameraImageInfo> siteCameraImageInfoList);
        public delegate void GetSiteACameraImageDataDel(SiteCameraImageInfo siteCameraImageInfo, Image image);
        public delegate void GetNothingEventDel(object sender);

        public delegate void GetAllSiteImageEvent(object sender,
            Dictionary<int, Image> defaultImageDictionary, Dictionary<int, List<ExtraCamImageInfo>> siteCamImageDictionary);
        public event GetAllSiteImageEvent OnGetAllSiteImageEvent;

        #endregion

        #region Class

        public class ExtraCamImageInfo
        {
            public int siteID;
            public int camIndex;
            public System.Drawing.Image camImage;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Maps a site ID to the thumbnails (resized through ResizeImageToMaxWith with 80) received
        /// for it, in arrival order; emptied at the start of each GetAllSiteImage.
        /// </summary>
        public Dictionary<int, List<ExtraCamImageInfo>> SiteCamImageDictionary = new Dictionary<int, List<ExtraCamImageInfo>>();

        /// <summary>
        /// Maps a site ID to a larger copy (resized with 200) of the first image received for that
        /// site.
        /// </summary>
        public Dictionary<int, Image> DefaultImageDictionary = new Dictionary<int, Image>();

        #endregion

        public CamImageManager(VVInfoClient ic) 
        {
            m_ic = ic;

            m_ic.OnGetSiteCameraImageInfoEvent += new VVInfoClient.GetSiteCameraImageInfoEvent(m_ic_OnGetSiteCameraImageInfoEvent);
            m_ic.OnGetSiteACameraImageDataEvent += new VVInfoClient.GetSiteACameraImageDataEvent(m_ic_OnGetSiteACameraImageDataEvent);
            m_ic.OnGetNothingEvent += new VVInfoClient.GetNothingEvent(m_ic_OnGetNothingEvent);

            // The same handlers wrapped as callbacks for the request methods; created once so
            // every request reuses these instances.
            m_getSiteCameraImageInfoDel = new GetSiteCameraImageInfoDel(m_ic_OnGetSiteCameraImageInfoEvent);
            m_getSiteACameraImageDataDel = new GetSiteACameraImageDataDel(m_ic_OnGetSiteACameraImageDataEvent);
            m_getNothingEventDel = new GetNothingEventDel(m_ic_OnGetNothingEvent);
        }

        /// <summary>
        /// Runs when the GetNothing request answers, which is sent only after the pending count
        /// reaches zero; hands both dictionaries, as filled at that moment, to subscribers.
        /// </summary>
        void m_ic_OnGetNothingEvent(object sender)
        {
            if (OnGetAllSiteImageEvent != null)
                OnGetAllSiteImageEvent(this, DefaultImageDictionary, SiteCamImageDictionary);
        }

        void m_ic_OnGetSiteACameraImageDataEvent(SiteCameraImageInfo siteCameraImageInfo, Image image)
        {
            // Responses without an image are dropped, so a site whose cameras all return null gets
            // no entry in either dictionary.
            if (image != null)
            {
                int siteID = Convert.ToInt32(siteCameraImageInfo.SiteID);

                ExtraCamImageInfo ct = new ExtraCamImageInfo();
                ct.siteID = Convert.ToInt32(siteCameraImageInfo.SiteID);
                ct.camIndex = siteCameraImageInfo.CamIndex;
                ct.camImage = EnvironmentManager.ResizeImageToMaxWith(image, 80);
               
                if (!SiteCamImageDictionary.ContainsKey(siteID))
                {
                    List<ExtraCamImageInfo> list = new List<ExtraCamImageInfo>();
                    list.Add(ct);
                    SiteCamImageDictionary.Add(siteID, list);

                    // The default image is set only here, on the site's first image; the check
                    // keeps Add from throwing on a duplicate key.
                    if (!DefaultImageDictionary.ContainsKey(siteID))
                        DefaultImageDictionary.Add(siteID,
                            EnvironmentManager.ResizeImageToMaxWith(image, 200));
                }
                else
                    SiteCamImageDictionary[siteID].Add(ct);                   
            }
        }

        /// <summary>
        /// Starts a full refresh. Both dictionaries are emptied, and one image-info request goes
        /// out per site that has at least one usable camera. A GetNothing request is queued once
        /// every info response has queued its data requests, and its handler raises OnGetAllSiteImageEvent.
        /// </summary>
        public void GetAllSiteImage(SiteObj[] siteObjList, CameraNameList[] cameraNameList)
        {
            SiteCamImageDictionary.Clear();
            DefaultImageDictionary.Clear();
            // Starting at one rather than zero keeps early info responses from driving the count
            // to zero, and sending GetNothing, before all requests have gone out.
            m_pendingInfoCount = 1;

            for (int i = 0; i < siteObjList.Length; i++)
            {
                // Bit k marks camera k; the mask belongs to this site and keeps bits from each
                // cameraNameList entry whose siteID matches.
                UInt16 selectedCam = 0;

                for (int j = 0; j < cameraNameList.Length; j++)
                {
                    if (Convert.ToInt32(cameraNameList[j].siteID) ==
                        Convert.ToInt32(siteObjList[i].SiteID))
                    {
                        for (int k = 0; k < cameraNameList[j].cameraIsInstalled.Length; k++)
                        {
                            if (cameraNameList[j].cameraIsInstalled[k] &&
                                cameraNameList[j].cameraIsAccessable[k] &&
                                cameraNameList[j].cameraIsActive[k])
                            {
                                // Camera k is selected only if it is installed, accessible and
                                // active; for example, cameras 0 and 2 qualifying gives 1 | 4 = 5.
                                // For k of 16 or more the cast to UInt16 yields 0, so those
                                // cameras add no bit.
                                selectedCam |= (UInt16)(1 << k);
                            }
                        }

                        // Sites with no qualifying camera get no request and do not raise the
                        // count.
                        if (selectedCam > 0)
                        {
                            Interlocked.Increment(ref m_pendingInfoCount);
                            m_ic.GetSiteCameraImageInfo(m_getSiteCameraImageInfoDel, siteObjList[i].SiteID, selectedCam, (UInt16)SortingType.MultiImage);
                        }
                    }
                }
            }

            // Releases the guard; if no info request was sent, or all have already answered, the
            // count reaches zero here and GetNothing is sent from this method.
            if (Interlocked.Decrement(ref m_pendingInfoCount) == 0)
                m_ic.GetNothing(m_getNothingEventDel);
        }

        /// <summary>
        /// Requests image data for each camera listed, then counts this info response as done; the
        /// last response to arrive sends GetNothing after its own data requests.
        /// </summary>
        void m_ic_OnGetSiteCameraImageInfoEvent(List<SiteCameraImageInfo> siteCameraImageInfoList)
        {
            for (int i = 0; i < siteCameraImageInfoList.Count; i++)
            {
                m_ic.GetSiteACameraImageData(m_getSiteACameraImageDataDel, siteCameraImageInfoList[i]);
            }

            if (Interlocked.Decrement(ref m_pendingInfoCount) == 0)
                m_ic.GetNothing(m_getNothingEventDel);
        }

        /// <summary>
        /// Removing a newly built delegate works because delegates compare equal by target and
        /// method; after this, these handlers no longer run for events from m_ic.
        /// </summary>
        public void Close()
        {
            m_ic.OnGetSiteCameraImageInfoEvent -= new VVInfoClient.GetSiteCameraImageInfoEvent(m_ic_OnGetSiteCameraImageInfoEvent);
            m_ic.OnGetSiteACameraImageDataEvent -= new VVInfoClient.GetSiteACameraImageDataEvent(m_ic_OnGetSiteACameraImageDataEvent);
            m_ic.OnGetNothingEvent -= new VVInfoClient.GetNothingEvent(m_ic_OnGetNothingEvent);
        }
    }
}
