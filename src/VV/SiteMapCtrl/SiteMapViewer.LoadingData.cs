/*
 * Loads a site map's component lists from an XML data file, then fetches per-site camera image
 * info and any custom images before building the map's components. The steps run as a callback
 * chain: LoadDataFile calls LoadCameraImageInfo, which sends one request per site; each reply
 * lands in m_vvic_OnGetSiteCameraImageInfoEvent, and the last reply calls LoadCustomImages.
 * LoadCustomImages requests each custom image file and builds the components when the
 * highest-indexed image arrives, or at once when there are none. The remaining methods reset
 * component images and pull preset, event-matrix, switch and site-check status through event
 * handlers and the client.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using IC;
using MelveTix;
using MeldeLin;
using LangTranslationLib;
using System.Collections.Generic;
using GarraRex.Objects;
using System.Security.Cryptography;
using sureSight.VideoView;


namespace VV.SiteMapCtrl
{
    partial class SiteMapViewer : Form
    {
        #region class methods
        /// <summary>
        /// Either resets every component list or fills them from the file, then starts the
        /// image-info chain. Whatever happens, the timeout timer is stopped in the finally block,
        /// so a failed load does not leave it running.
        /// </summary>
        private void LoadDataFile(String filename)
        {
            try
            {
                AsyncLogWriter.logMessage(this, "siteMAP load data file");
                try
                {
                    // With no file, each component list is replaced by a new empty one, so later
                    // loops see zero items rather than stale data. The preset and custom-image
                    // lists keep their earlier contents, and no image-info request is sent.
                    if (!System.IO.File.Exists(filename))
                    {
                        m_cameraObj = new ArrayList();
                        m_sensorObj = new ArrayList();
                        m_switchObj = new ArrayList();
                        m_rectObj = new ArrayList();
                        m_siteIndicatorObj = new ArrayList();
                        m_goToObj = new ArrayList();
                        m_textObj = new ArrayList();
                        m_audioObj = new ArrayList();
                        m_lineObj = new ArrayList();
                        m_globalIndicatorObj = new ArrayList();
                        m_transmitterObj = new ArrayList();
                        m_motionObj = new ArrayList();
                        RefreshSiteMapPictureBox();
                    }
                    else
                    {

                        // The extra type list lets the serializer read SensorObj entries stored
                        // inside the untyped ArrayList fields of DataFileObj.
                        m_dataFileObj = ObjectXMLSerializer<DataFileObj>.Load(filename, new System.Type[] { typeof(DataFileObj), typeof(SensorObj) });
                        m_lineObj.Clear();
                        m_cameraObj.Clear();
                        m_lineObj = m_dataFileObj.lines;
                        m_cameraObj = m_dataFileObj.cameras;
                        m_switchObj = m_dataFileObj.switches;
                        m_sensorObj = m_dataFileObj.sensors;
                        m_rectObj = m_dataFileObj.rectangles;
                        m_audioObj = m_dataFileObj.audios;
                        ChangeTextObjToLable(m_dataFileObj.Textes);
                        m_siteIndicatorObj = m_dataFileObj.globalSensor;
                        m_goToObj = m_dataFileObj.goTos;
                        m_presetObj = m_dataFileObj.presetPoints;
                        m_transmitterObj = m_dataFileObj.transmitters;
                        m_globalIndicatorObj = m_dataFileObj.globalIndicators;
                        m_motionObj = m_dataFileObj.motions;

                        m_xmlVideoView = m_dataFileObj.VideoViewObj;

                        m_customImagesObj = m_dataFileObj.customImages;

                        m_brush = new SolidBrush(ChangeColorIndexToColor(m_dataFileObj.colorIndex));

                        if (m_dataFileObj == null)
                        {

                            MessageBox.Show(
                                LangTranslator.Translate("Load siteMAP fail and this may cause data loss, please retry!"),
                                Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // LoadCameraImageInfo runs only after every list has been taken from
                            // the file, because it reads cameras, presets, indicators and motions.
                            LoadCameraImageInfo();
                        }
                        

                    }
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }
                // The inner catch swallows load errors, so the toolbar is re-enabled and the map
                // name label is set even when the file could not be read.
                this.toolStrip_main.Enabled = true;
                this.siteMapNameToolStripLabel.Text = ConvertMapIDToMapName(m_siteMapID.ToString());
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            finally
            {
                m_getDataTimeOutTimer.Stop();
                AsyncLogWriter.logMessage(this, "siteMAP data is loaded");
            }
        }


        /// <summary>
        /// Collects distinct (site, camera) pairs from the components, folds them into one bitmask
        /// request per site and sends the requests. It resets the reply counter and the collected
        /// info first, so replies from an earlier load are not counted twice.
        /// </summary>
        private void LoadCameraImageInfo()
        {
            m_numOfSiteCameraImageInfoListReceived = 0;
            m_allSiteCameraImageInfo.Clear();

            List<SiteCamInfo> siteCamInfoList = new List<SiteCamInfo>();
            SiteCamInfo siteCamInfo;

            // Cameras and presets are added only when both the site ID and the camera ID are
            // positive. IDs of zero or less are skipped.
            foreach (XMLCameraObj item in m_cameraObj)
            {
                if (item.siteID > 0 && item.cameraID > 0)
                {
                    siteCamInfo = new SiteCamInfo();
                    siteCamInfo.SiteID = item.siteID;
                    siteCamInfo.CamIndex = item.cameraID;
                    if (!siteCamInfoList.Contains(siteCamInfo))
                    {
                        siteCamInfoList.Add(siteCamInfo);
                    }
                }            
            }

            foreach (PresetPointObj item in m_presetObj)
            {
                if (item.siteID > 0 && item.cameraID > 0)
                {
                    siteCamInfo = new SiteCamInfo();
                    siteCamInfo.SiteID = item.siteID;
                    siteCamInfo.CamIndex = item.cameraID;
                    if (!siteCamInfoList.Contains(siteCamInfo))
                    {
                        siteCamInfoList.Add(siteCamInfo);
                    }
                }            
            }

            // Indicators use camera index 0, which GetCameraSiteCamMaskList turns into a request
            // for every camera of that site.
            foreach (SensorObj item in m_globalIndicatorObj)
            {
                if (item.siteID > 0)
                {
                    siteCamInfo = new SiteCamInfo();
                    siteCamInfo.SiteID = item.siteID;
                    siteCamInfo.CamIndex = 0;
                    if (!siteCamInfoList.Contains(siteCamInfo))
                    {
                        siteCamInfoList.Add(siteCamInfo);
                    }
                }
            }

            foreach (SensorObj item in m_siteIndicatorObj)
            {
                if (item.siteID > 0)
                {
                    siteCamInfo = new SiteCamInfo();
                    siteCamInfo.SiteID = item.siteID;
                    siteCamInfo.CamIndex = 0;
                    if (!siteCamInfoList.Contains(siteCamInfo))
                    {
                        siteCamInfoList.Add(siteCamInfo);
                    }
                }
            }

            // For motion objects the sensorID is used as the camera index.
            foreach (SensorObj item in m_motionObj)
            {
                if (item.siteID > 0)
                {
                    siteCamInfo = new SiteCamInfo();
                    siteCamInfo.SiteID = item.siteID;
                    siteCamInfo.CamIndex = item.sensorID;
                    if (!siteCamInfoList.Contains(siteCamInfo))
                    {
                        siteCamInfoList.Add(siteCamInfo);
                    }
                }
            }

            m_siteCamInfoRequestList = GetCameraSiteCamMaskList(siteCamInfoList); 

            // With no requests, no reply will ever arrive to continue the chain, so the next step
            // is called directly here.
            if (m_siteCamInfoRequestList.Count == 0)
            {
                LoadCustomImages();
            }

            for (int i = 0; i < m_siteCamInfoRequestList.Count; i++)
            {
                // Each reply comes back through m_getSiteCameraImageInfoDel. The sites are only
                // counted, so the order of replies does not matter.
                m_ic.GetSiteCameraImageInfo(m_getSiteCameraImageInfoDel,
                    m_siteCamInfoRequestList[i].SiteID.ToString(),
                    m_siteCamInfoRequestList[i].CamMask, 0);                
            }
        }


        /// <summary>
        /// Builds one request per distinct site, in the order the sites first appear. Each camera
        /// index n sets bit n-1 of CamMask, and any index 0 sets all 16 bits and stops scanning
        /// that site. For example, site 5 with cameras 1 and 3 gives 1 + 4 = 0x0005.
        /// </summary>
        private List<SiteCamInfoRequest> GetCameraSiteCamMaskList(List<SiteCamInfo> siteCamInfoList)
        {
            List<SiteCamInfoRequest> siteCamInfoRequestList = new List<SiteCamInfoRequest>();
            List<int> siteIDList = new List<int>();
            for (int i = 0; i < siteCamInfoList.Count; i++ )
            {
                if (!siteIDList.Contains(siteCamInfoList[i].SiteID))
                {
                    siteIDList.Add(siteCamInfoList[i].SiteID);
                }
            }
            for (int j = 0; j < siteIDList.Count; j++)
            {
                SiteCamInfoRequest siteCamInfoRequest = new SiteCamInfoRequest();
                siteCamInfoRequest.SiteID = siteIDList[j];
                siteCamInfoRequest.CamMask = 0;
                for (int i = 0; i < siteCamInfoList.Count; i++)
                {
                    if (siteCamInfoList[i].SiteID == siteIDList[j])
                    {
                        // Once 0xffff is set the loop breaks, so later entries for the site cannot
                        // add to a full mask.
                        if (siteCamInfoList[i].CamIndex == 0)
                        {
                            siteCamInfoRequest.CamMask = 0xffff;                            
                            break;
                        }
                        else
                        {
                            // Adding acts like OR only because the input pairs were de-duplicated
                            // earlier. Because of the ushort cast, indexes 17 to 32 add 0.
                            siteCamInfoRequest.CamMask += (ushort)(1 << (siteCamInfoList[i].CamIndex - 1));
                        }
                    }
                }
                siteCamInfoRequestList.Add(siteCamInfoRequest);
            }
            return siteCamInfoRequestList;
        }


        /// <summary>
        /// Appends each reply's items to m_allSiteCameraImageInfo. When the number of replies
        /// reaches the number of requests, it resets the counter and moves on to custom images.
        /// </summary>
        private void m_vvic_OnGetSiteCameraImageInfoEvent(List<SiteCameraImageInfo> siteCameraImageInfoList)
        {
            m_numOfSiteCameraImageInfoListReceived++;
            for (int i = 0; i < siteCameraImageInfoList.Count; i++)
            {
                m_allSiteCameraImageInfo.Add(siteCameraImageInfoList[i]);           
            }

            if (m_numOfSiteCameraImageInfoListReceived >= m_siteCamInfoRequestList.Count)
            {
                m_numOfSiteCameraImageInfoListReceived = 0;
                LoadCustomImages();
            }
        }


        
        /// <summary>
        /// Marks each custom image slot whose index matches some SensorObj imageID.
        /// m_lastCustomImageIndex ends as the highest marked slot, and the file-event handler uses
        /// it as its completion signal.
        /// </summary>
        private void LoadCustomImages()
        {
            m_lastCustomImageIndex = -1;
            // hasCustomImages has one flag per slot of m_customImageList. customImagesObj entries
            // whose imageID is outside that range are never matched.
            bool[] hasCustomImages = new bool[m_customImageList.Length];
            if (m_customImageList != null)
            {
                for (int i = 0; i < m_customImageList.Length; i++)
                {
                    for (int j = 0; j < m_customImagesObj.Count; j++)
                    {
                        if (((SensorObj)m_customImagesObj[j]).imageID == i)
                        {
                            hasCustomImages[i] = true;
                            m_lastCustomImageIndex = i;
                            break;
                        }
                    }
                }
            }

            // With no custom images, the components are built, their status is set and a redraw is
            // scheduled right away, the same steps the file-event handler takes at completion.
            if (m_lastCustomImageIndex == -1)
            {
                LoadComponents();
                SetSiteMapComponentsInitilizeStatus(); 
                RefreshSiteMapPictureBox();
                return;
            }

            // Any earlier handler is removed first, so repeated loads keep a single subscription.
            m_ic.OnSiteMapCustomImageDataFileEvent -= new VVInfoClient.SiteMapCustomImageDataFileEvent(m_vvic_OnSiteMapCustomImageDataFileEvent);
            m_ic.OnSiteMapCustomImageDataFileEvent += new VVInfoClient.SiteMapCustomImageDataFileEvent(m_vvic_OnSiteMapCustomImageDataFileEvent);
            // Slots are requested in ascending order, but the build depends on which reply arrives
            // for the highest slot, not on the order they were sent.
            for (int i = 0; i < hasCustomImages.Length; i++)
            {
                if (hasCustomImages[i])
                {
                    m_ic.GetSiteMapCustomImagesFiles(i, m_siteMapID.ToString());
                }
            }            
        }


        /// <summary>
        /// Handles one downloaded custom image file. An index of -1 is ignored without any build.
        /// </summary>
        void m_vvic_OnSiteMapCustomImageDataFileEvent(object sender, string filename, string mapID, int index)
        {
            try
            {
                if (index != -1)
                {
                    Image customImage = null;

                    // The image is copied into a new Bitmap so the file stream and the decoded
                    // image can both be disposed without leaving the file open.
                    using (FileStream fs = new FileStream(filename, FileMode.Open))
                    using (Image loadedImage = Image.FromStream(fs))
                    {
                        customImage = new Bitmap(loadedImage);
                    }

                    m_customImageList[index] = customImage;
                    m_customImageList[index].Tag = filename;


                    // The build fires when the highest requested slot arrives. An image for a
                    // lower slot that arrives after it is stored but does not trigger another
                    // build.
                    if (m_lastCustomImageIndex == index)
                    {
                        LoadComponents();
                        SetSiteMapComponentsInitilizeStatus(); 
                        RefreshSiteMapPictureBox();
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                // A failed image for the highest slot still triggers the build, so the map is
                // drawn without that image rather than not at all.
                if (m_lastCustomImageIndex == index)
                {
                    try
                    {
                        LoadComponents();
                        SetSiteMapComponentsInitilizeStatus();
                        RefreshSiteMapPictureBox();
                    }
                    catch (Exception buildEx)
                    {
                        AsyncLogWriter.logCatch(this, buildEx);
                    }
                }
            }
        }


        /// <summary>
        /// Restarting the delay timer means that several calls within its interval lead to a single
        /// tick after the last call.
        /// </summary>
        public void RefreshSiteMapPictureBox()
        {
            m_refreshDelayTimer.Stop();
            m_refreshDelayTimer.Start();
        }

        /// <summary>
        /// Set components dimension. 
        /// </summary>
        private void SetComponentsDim()
        {
            // For any int, x % 1 is 0, so imageID % 1 + 1 always sets imageID to 1.
            foreach (PresetPointObj o in m_presetObj)
            {
                o.imageID = o.imageID % 1 + 1;
                o.active = false;
            }
            foreach (SensorObj o in m_sensorObj)
            {
                // For a non-negative imageID this maps into the range SENSOR_TYPE to
                // 2*SENSOR_TYPE-1. If SENSOR_TYPE were 3, imageID 1 and 4 would both become 4.
                o.imageID = o.imageID % SENSOR_TYPE + SENSOR_TYPE;
                o.active = false;
            }
            foreach (SensorObj o in m_motionObj)
            {
                // Motion objects and site indicators keep their image while their site is in
                // m_connectingSiteList, and their active flag is not touched.
                if (!m_connectingSiteList.Contains(o.siteID))
                {
                    o.imageID = o.imageID % 1 + 1;
                }
            }
            foreach (AudioObj o in m_audioObj)
            {
                o.imageID = o.imageID % 1 + 1;
                o.active = false;
            }
            foreach (SensorObj o in m_siteIndicatorObj)
            {
                if (!m_connectingSiteList.Contains(o.siteID))
                {
                    o.imageID = o.imageID % 1 + 1;
                }
            }
            foreach (SensorObj o in m_globalIndicatorObj)
            {
                o.imageID = o.imageID % 1 + 1;
                // Global indicators also have sensorID reset to 1.
                o.sensorID = 1;
            }
            foreach (SwitchObj o in m_switchObj)
            {
                o.active = false;
                o.imageID = o.imageID % 1 + 1;
            }
            foreach (XMLCameraObj o in m_cameraObj)
            {
                o.isWatching = false;
            }
        }

        /// <summary>
        /// Resets every preset to inactive with imageID 1, then activates presets whose camera is
        /// connected, whose site allows PTZ control and whose camera is PTZ. If either handler is
        /// null, presets stay inactive.
        /// </summary>
        public void SetPresetPointEnableDisable()
        {
            bool refreshPictureBox = false;
            foreach (PresetPointObj presetObj in m_presetObj)
            {
                presetObj.active = false;
                presetObj.imageID = 1;
                bool isPTZ = false;
                if (CheckIsConnectedCamera(presetObj.siteID, presetObj.cameraID))
                {
                    if (OnGetIsAllowPTZControl != null)
                    {
                        bool isAllowPTZControl = false;
                        OnGetIsAllowPTZControl(this, ref isAllowPTZControl, presetObj.siteID.ToString());
                        if (isAllowPTZControl)
                        {
                            // A redraw is scheduled when any site allows PTZ, even if no preset
                            // became active. When none does, presets are reset with no redraw.
                            refreshPictureBox = true;
                            if (OnGetIsPTZCamera != null)
                            {
                                OnGetIsPTZCamera(this, presetObj.siteID, presetObj.cameraID, ref isPTZ);
                                if (isPTZ)
                                {
                                    presetObj.active = true;
                                    // imageID was set to 1 just above, so this always gives 0 for
                                    // active presets.
                                    presetObj.imageID = presetObj.imageID % 1;
                                }
                            }
                        }
                    }
                }
            }
            if (refreshPictureBox)
            {
                RefreshSiteMapPictureBox();
            }
        }

        
        /// <summary>
        /// Asks the handler for each site's event matrix and applies it.
        /// </summary>
        private void GetInitializeEventMatrix()
        {
            try
            {
                // The flag stays true while every site's matrix is applied. It is cleared after
                // the catch, so an exception cannot leave it set.
                m_isInitializeStatus = true;
                foreach (SiteMapEditor.SiteShortForm shortFormObj in this.m_siteShortFormList)
                {
                    // Unlike GetInitializeSiteCheckStatus, the site ID is passed here without zero
                    // padding.
                    string tempSiteID = shortFormObj.site_ID.ToString().Trim();
                    
                    FenriNia.FenriNia.EventMatrix[][] eventMatrix = null; 
                    if (this.OnGetSiteEventMatrix != null)
                    {
                        this.OnGetSiteEventMatrix(this, tempSiteID, out eventMatrix);
                        SetSiteEventMatrix(eventMatrix, tempSiteID);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            m_isInitializeStatus = false;            
        }

        /// <summary>
        /// Calls the switch-status handler once per switch on a connected site, so a site with
        /// several switches is queried several times.
        /// </summary>
        private void GetIniSwitchStatuForAllSite()
        {
            foreach (SwitchObj oSwitch in m_switchObj)
            {
                if (CheckIsConnectedSite(oSwitch.siteID))
                {
                    if (this.OnGetSwitchStatusEvent != null)
                    {
                        // Fresh four-entry arrays are passed by ref on each call, so one switch's
                        // results never carry over to the next.
                        var fault_status_list = new bool[4];
                        var interlock_status_list = new bool[4]; 
                        this.OnGetSwitchStatusEvent(this, oSwitch.siteID.ToString(), ref fault_status_list, ref interlock_status_list);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one site-check request per known site.
        /// </summary>
        private void GetInitializeSiteCheckStatus()
        {
            foreach (SiteMapEditor.SiteShortForm shortFormObj in this.m_siteShortFormList)
            {

                string tempSiteID = shortFormObj.site_ID.ToString().Trim();
                // Left-pads the ID with zeros to eight characters, so 42 becomes "00000042". IDs
                // of eight or more characters are sent unchanged.
                for (int j = tempSiteID.Length; j < 8; j++)
                {
                    tempSiteID = "0" + tempSiteID;
                }
                m_ic.GetSiteCheckResult(tempSiteID);
            }
        }

        #endregion

    }
}
