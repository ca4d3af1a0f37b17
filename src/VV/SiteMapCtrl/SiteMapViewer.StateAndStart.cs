/*
 * Holds the state of the site map viewer form: per-kind lists of map elements, the current item of
 * each kind, alarm and connection lists, and two WinForms timers. On load it subscribes to the
 * info client's camera image, site check and preview file events, then turns those callbacks into
 * changes to fields and picture boxes. Transmitter connection broadcasts set the colour codes of
 * site indicator lights, and the global indicators then combine per-site lights by priority. A
 * timeout timer re-sends a pending map image or map data request with a growing delay and hides
 * the form after repeated failures. Day and night camera images for the tooltip are fetched
 * asynchronously and land in the tooltip as they arrive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using System.Drawing;
using LangTranslationLib;
using System.Threading;
using System.Media;
using System.IO;
using GarraRex.Objects;
using MelveTix;
using LanreTia;

namespace VV.SiteMapCtrl
{
    partial class SiteMapViewer : System.Windows.Forms.Form
    {
        ArrayList m_siteMapObj = new ArrayList();
        ArrayList m_siteShortFormList = new ArrayList();
        ArrayList m_SensorStatus = new ArrayList();
        private PAForm m_paForm = new PAForm();
        private RequestSiteMapType m_requestSiteMapType = RequestSiteMapType.NONE;

        /// <summary>
        /// The kinds of site map request the viewer can be handling; m_requestSiteMapType holds
        /// exactly one of them and starts at NONE.
        /// </summary>
        private enum RequestSiteMapType
        { 
            NONE,
            ALL,
            PLAYBACK,
            DEFAULT_MAP,
            ASSOCIATED_SITE_MAP,
            ASSOCITATD_VIDEOVIEW_MAP,
            VIEWER_ONLY,
            RELOAD,
            WHEN_CLOSE
        }

        /// <summary>
        /// A camera of a site that is connected now: the site ID as the connection reports it, the
        /// 1-based camera number and the connection state.
        /// </summary>
        public struct ConnectedCamera
        {
            public string siteID;
            public int camIdx;
            public SDKConnection.ConnectionState state;
        }

        /// <summary>
        /// An event status change that arrived while the initial statuses were loading, kept to be
        /// applied in arrival order once loading ends.
        /// </summary>
        /// <summary>
        /// A site and camera the map shows; a value type, so List.Contains finds a pair already
        /// listed. Camera 0 stands for the whole site.
        /// </summary>
        private struct SiteCamInfo
        {
            public int SiteID;
            public int CamIndex;
        }

        /// <summary>
        /// One camera image info request for a site: bit n-1 of CamMask asks for camera n.
        /// </summary>
        private struct SiteCamInfoRequest
        {
            public int SiteID;
            public ushort CamMask;
        }

        private class BufferEventStatus
        {
            public string siteID;
            public int sourceID;
            public FenriNia.FenriNia.EventTypes eventType;
            public FenriNia.FenriNia.EventMatrix eventMatrix;
        }

        ArrayList m_connectedCameras = new ArrayList();
        List<int> m_disarmSiteList = new List<int>();
        ArrayList m_sensorStatusWhenArmed = new ArrayList();

        /// <summary>
        /// Lists of map elements, one list per element kind; ChangeSiteIndicatorLightEvent reads
        /// m_siteIndicatorObj as SensorObj items and changeGlobalIndicatorLightColor reads
        /// m_globalIndicatorObj the same way.
        /// </summary>
        ArrayList m_cameraObj = new ArrayList();
        ArrayList m_rectObj = new ArrayList();
        ArrayList m_sensorObj = new ArrayList();
        ArrayList m_switchObj = new ArrayList();
        ArrayList m_siteIndicatorObj = new ArrayList();
        ArrayList m_goToObj = new ArrayList();
        ArrayList m_textObj = new ArrayList();
        ArrayList m_audioObj = new ArrayList();
        ArrayList m_lineObj = new ArrayList();

        ArrayList m_siteMapArray = new ArrayList();
        ArrayList m_presetObj = new ArrayList();
        ArrayList m_globalIndicatorObj = new ArrayList();
        ArrayList m_transmitterObj = new ArrayList();
        ArrayList m_motionObj = new ArrayList();
        ArrayList m_xmlVideoView = new ArrayList();
        ArrayList m_customImagesObj = new ArrayList();

        /// <summary>
        /// One placeholder per element kind, created up front so none of these fields is null
        /// before an item is chosen.
        /// </summary>
        XMLCameraObj m_currentCameraObj = new XMLCameraObj();
        SwitchObj m_currentSwitchObj = new SwitchObj();
        SensorObj m_currentSensorObj = new SensorObj();
        AudioObj m_currentAudioObj = new AudioObj();
        GoToObj m_currentGoToObj = new GoToObj();
        SensorObj m_currentGlobalS = new SensorObj();
        PresetPointObj m_currentPresetObj = new PresetPointObj();
        SensorObj m_currentGlobalIndicatorObj = new SensorObj();
        SensorObj m_currentTransmitterLabelObj = new SensorObj();
        XMLVideoViewObj m_currentXMLVideoViewObj = new XMLVideoViewObj();

        Font m_fontType = new Font(FontFamily.GenericSerif, 10);
        Brush m_brush = new SolidBrush(Color.Black);
        private int distant = 15;

        ArrayList m_triggeringSensor = new ArrayList();
        ArrayList m_triggeringMotion = new ArrayList();
        ArrayList m_triggeringVideoLoss = new ArrayList();

        private ToolTip toolTipText = new ToolTip();

        private string m_defaultSiteMapID = string.Empty;

        private ArrayList m_connectingSiteList = new ArrayList();
        /// <summary>
        /// Read by changeGlobalIndicatorLightColor as TxerBroadcastConnObj items, whose light
        /// values are merged into each global indicator.
        /// </summary>
        private ArrayList m_connectingSiteObj = new ArrayList();

        private Point m_audioReceptionFormPosition = new Point();

        private List<SiteCheckObj> m_siteCheckResultList = new List<SiteCheckObj>();

        private ArrayList m_filePath = new ArrayList();
        private bool m_showMapConnected = true;

        private bool m_isShowPreviewImage = true;

        private object m_lockTxerConnectionCallBack = new object();

        private string m_title = "siteMAP viewer";

        private ArrayList m_bufferEventStatus = new ArrayList();

        //alarm event status
        ArrayList m_triggeringSiteList = new ArrayList();
        ArrayList m_triggeredSiteList = new ArrayList();

        /// <summary>
        /// A fixed array of five slots, and m_lastCustomImageIndex starts at -1, outside the valid
        /// range 0 to 4.
        /// </summary>
        private Image[] m_customImageList = new Image[5];

        /// <summary>
        /// The data request timeout timer; m_getDataTimeOutTimer_Tick lengthens its interval by 10
        /// s on each retry.
        /// </summary>
        System.Windows.Forms.Timer m_getDataTimeOutTimer = new System.Windows.Forms.Timer();

        int m_lastCustomImageIndex = -1;

        /// <summary>
        /// A one-shot repaint timer: its tick stops it and then refreshes the map picture box once.
        /// </summary>
        System.Windows.Forms.Timer m_refreshDelayTimer = new System.Windows.Forms.Timer();

        List<CameraImageTypes> m_cameraImageTypesList = new List<CameraImageTypes>();

        private Rectangle m_drawingRectInSiteMapPictureBox = new Rectangle(0, 0, 0, 0);

        private List<SiteCamInfoRequest> m_siteCamInfoRequestList = new List<SiteCamInfoRequest>();

        private List<SiteCameraImageInfo> m_allSiteCameraImageInfo = new List<SiteCameraImageInfo>();

        /// <summary>
        /// Taken around every swap of a preview picture box image, so one swap never interleaves
        /// with other code that holds the same lock.
        /// </summary>
        private readonly object m_lockImage = new Object();

        /// <summary>
        /// The given client is kept in m_ic and also passed to the new SiteMapManager, so both talk
        /// to the same client; the shared video view image list is used as given, not rebuilt.
        /// </summary>
        public SiteMapViewer(IC.VVInfoClient ic, SiteTreeViewManager manager, ImageList bigVideoViewImageList)
        {
            InitializeComponent();
            m_ic = ic;
            m_siteMapManager = new SiteMapManager(ic, manager);
            imageList_videoView = bigVideoViewImageList;
        }
        private void SiteMapViewer_Load(object sender, EventArgs e)
        {
            // The delegates are kept in fields so they can be passed to
            // m_ic.GetSiteACameraImageData later when tooltip images are requested.
            m_getSiteCameraImageInfoDel = new GetSiteCameraImageInfoDel(m_vvic_OnGetSiteCameraImageInfoEvent);
            m_getSiteACameraImageDataDel = new GetSiteACameraImageDataDel(m_vvic_OnGetSiteACameraImageDataEvent);

            m_ic.OnGetSiteCameraImageInfoEvent +=new IC.VVInfoClient.GetSiteCameraImageInfoEvent(m_vvic_OnGetSiteCameraImageInfoEvent);
            m_ic.OnGetSiteACameraImageDataEvent +=new IC.VVInfoClient.GetSiteACameraImageDataEvent(m_vvic_OnGetSiteACameraImageDataEvent);
            m_ic.OnGetSiteCheckResultReceviedEvent += new IC.VVInfoClient.GetSiteCheckResultReceviedEvent(m_ic_OnGetSiteCheckResultReceviedEvent);

            // Both timers get their handler and interval here but stay stopped; other code starts
            // them.
            m_getDataTimeOutTimer.Tick += new EventHandler(m_getDataTimeOutTimer_Tick);
            m_getDataTimeOutTimer.Interval = 10000;
            m_getDataTimeOutTimer.Stop();

            siteMapToolTip.IsBalloon = true;

            m_dayAndNightImageToolTip = new GarraRexToolTipWithDayAndNightImagesCtrl.GarraRexToolTipWithDayAndNightImages();

            m_refreshDelayTimer.Interval = 350;
            m_refreshDelayTimer.Tick += new EventHandler(m_refreshDelayTimer_Tick);
            m_refreshDelayTimer.Stop();

            SiteMapPictureBox.BorderStyle = BorderStyle.FixedSingle;
            SiteMapPictureBox.Paint += new PaintEventHandler(pictureBox_SiteMap_Paint);
            SiteMapPictureBox.MouseUp += new MouseEventHandler(pictureBox_SiteMap_MouseUp);
            SiteMapPictureBox.MouseMove += new MouseEventHandler(pictureBox_SiteMap_MouseMove);
            m_siteMapManager.m_ic.OnSiteMapPreviewFileEvent += new IC.VVInfoClient.SiteMapPreviewFileEvent(m_ic_OnSiteMapPreviewFileEvent);

            // The form title and the control texts are translated once, at load time.
            this.m_title = LangTranslator.Translate(this.m_title);
            this.Text = LangTranslator.Translate(this.Text);

            LangTranslator.TranslateAllControls(this.Controls);            
        }

        /// <summary>
        /// Wraps the site check result in a SiteCheckObj, updates the alarm event status first, and
        /// only then refreshes the site and global indicators, which are updated from that result.
        /// </summary>
        private void m_ic_OnGetSiteCheckResultReceviedEvent(object sender, string siteID, int siteCheckResult)
        {
            SiteCheckObj m_siteCheckResultTemp = new SiteCheckObj();
            m_siteCheckResultTemp.siteID = siteID;
            m_siteCheckResultTemp.dialResult = siteCheckResult;

            UpdateAlarmEventStatusForSiteCheck(m_siteCheckResultTemp);
            UpdateSiteIndicatorForSiteCheck();
            UpdateGlobalIndicatorForSiteCheck();
        }

        /// <summary>
        /// Routes an image that has arrived to the day or night side of the tooltip; CamDay and
        /// PresetDay are day, and every other type goes to the night side.
        /// </summary>
        private void m_vvic_OnGetSiteACameraImageDataEvent(SiteCameraImageInfo siteCameraImageInfo, Image image)
        {
            if (siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.CamDay || siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.PresetDay)
            {
                // An image is applied only while the tooltip still flags that side as needed, so
                // images arriving after that point are ignored.
                if (m_dayAndNightImageToolTip.IsDayImageNeeded)
                {
                    m_dayAndNightImageToolTip.DayImage = image;

                    m_dayAndNightImageToolTip.Reload();
                }
            }
            else
            {
                if (m_dayAndNightImageToolTip.IsNightImageNeeded)
                {
                    m_dayAndNightImageToolTip.NightImage = image;

                    m_dayAndNightImageToolTip.Reload();
                }
            }
        }

        private void m_refreshDelayTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each Start of this timer yield a single repaint, 350 ms later.
            m_refreshDelayTimer.Stop();
            SiteMapPictureBox.Refresh();
        }

        /// <summary>
        /// Retries a map request that got no answer. Each tick raises the retry count and the
        /// interval: ticks 1 to 4 re-send with intervals of 10, 20, 30 and 40 s, and tick 5 gives
        /// up.
        /// </summary>
        private void m_getDataTimeOutTimer_Tick(object sender, EventArgs e)
        {
            m_getDataTimeOutTimer.Stop();
            m_gobalRetryCount++;
            // The new interval only takes effect when the timer is started again, because it was
            // just stopped.
            m_getDataTimeOutTimer.Interval = 10000 * m_gobalRetryCount;
            AsyncLogWriter.logMessage(this, "siteMAP retry error, count=" + m_gobalRetryCount);
            if (m_gobalRetryCount < 5)
            {
                // Only one pending request is re-sent, and the image request wins when both flags
                // are set.
                if (m_isRequestingFileEvent)
                {
                    try
                    {
                        // The handler is removed before it is added so that repeated retries leave
                        // it subscribed once, not once per retry.
                        m_siteMapManager.m_ic.OnSiteMapPictureReceivedEvent -= new IC.VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnFileEvent);
                        m_siteMapManager.m_ic.OnSiteMapPictureReceivedEvent += new IC.VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnFileEvent);
                        m_siteMapManager.m_ic.GetSiteMapImage(m_siteMapID.ToString());
                    }
                    catch
                    { }
                }
                else if (m_isRequestingSiteMapDataEvent)
                {
                    // Exceptions from the re-subscribe and re-request are swallowed, so a failed
                    // retry just waits for the next tick.
                    try
                    {
                        m_siteMapManager.m_ic.OnSiteMapDataFileEvent -= new IC.VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
                        m_siteMapManager.m_ic.OnSiteMapDataFileEvent += new IC.VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
                        m_siteMapManager.m_ic.GetSiteMapDataFile(m_siteMapID.ToString());
                    }
                    catch
                    { }
                }
            }
            else
            {
                AsyncLogWriter.logMessage(this, "siteMAP retry error, close the form");
                // The count and interval are reset before hiding the form, so the next request
                // starts again at 10 s.
                m_gobalRetryCount = 0;
                m_getDataTimeOutTimer.Interval = 10000;
                this.Visible = false;
            }
        }

        /// <summary>
        /// change site indicator light color
        /// </summary>
        /// <param name="txconnobj"></param>
        private void ChangeSiteIndicatorLightEvent(TxerBroadcastConnObj txconnobj)
        {
            // Sets the site indicator colour codes from one transmitter broadcast. A site counts
            // as connected unless its status is PASSBY, Disconnected or Connecting.
            bool connected = false;

            if ((txconnobj.status != Convert.ToInt32(TxerConnectionState.PASSBY)) &&
               (txconnobj.status != Convert.ToInt32(TxerConnectionState.Disconnected)) &&
                (txconnobj.status != Convert.ToInt32(TxerConnectionState.Connecting)))
            {
                connected = true;
            }

            foreach (SensorObj sensorObj in m_siteIndicatorObj)
            {
                // Every indicator whose siteID equals the broadcast site is updated, so duplicates
                // on the map all change together.
                if (sensorObj.siteID == Convert.ToInt32(txconnobj.siteID))
                {
                    if (connected)
                    {
                        // Colour codes: 0 disarm, 1 grey for not connected, 2 red, 3 yellow, 4
                        // green. Any integer % 1 is 0, so imageID ends up equal to sensorID.
                        if (txconnobj.light == LightStatus.DISARM)
                        {
                            sensorObj.imageID = sensorObj.imageID % 1;
                            sensorObj.sensorID = 0;

                        }
                        else if (txconnobj.light == LightStatus.Green)
                        {
                            sensorObj.imageID = sensorObj.imageID % 1 + 4;
                            sensorObj.sensorID = 4;
                        }
                        else if (txconnobj.light == LightStatus.Red)
                        {
                            sensorObj.imageID = sensorObj.imageID % 1 + 2;
                            sensorObj.sensorID = 2;

                            // A red light appends the string "2" to the indicator's alarmList each
                            // time it is reported.
                            sensorObj.alarmList.Add("2");
                        }
                        else if (txconnobj.light == LightStatus.Yellow)
                        {
                            sensorObj.imageID = sensorObj.imageID % 1 + 3;
                            sensorObj.sensorID = 3;
                        }
                    }
                    else
                    {
                        sensorObj.imageID = sensorObj.imageID % 1 + 1;
                        sensorObj.sensorID = 1;//由黄绿色变成灰色
                    }
                    
                }
            }

            // The global lights and the site check overlays are recomputed after the site lights,
            // and only then is the map repainted.
            changeGlobalIndicatorLightColor(connected, txconnobj);
            UpdateSiteIndicatorForSiteCheck();
            UpdateGlobalIndicatorForSiteCheck();

            RefreshSiteMapPictureBox();
        }

        /// <summary>
        /// change globle indicator light color
        /// </summary>
        /// <param name="connected"></param>
        /// <param name="txconnobj"></param>
        private void changeGlobalIndicatorLightColor(bool connected, TxerBroadcastConnObj txconnobj)
        {
            // Each global indicator starts at grey (1) and takes the strongest light among the
            // sites listed in its alarmList: red 2 beats yellow 3, which beats green 4, which
            // beats disarm 0.
            foreach (SensorObj globalSensor in m_globalIndicatorObj)
            {
                globalSensor.sensorID = 1;//左边只有一个灰色灯的情况(全部site都pass by 或者 disconnected)
               
                foreach (TxerBroadcastConnObj connObj in m_connectingSiteObj)
                {
                    // alarmList is matched against the integer site ID, so it holds boxed ints,
                    // not strings.
                    if (globalSensor.alarmList.Contains(Convert.ToInt32(connObj.siteID)))
                    {
                        //右边正绿色灯与左边灰的叠加，左边灰色灯代表所有的site都pass by或者断线的状态

                        if (connObj.light == LightStatus.Red)
                        {
                            globalSensor.sensorID = 2;//右边有报警，左边显示橙色
                        }
                        else if (connObj.light == LightStatus.Yellow)
                        {
                            if (globalSensor.sensorID != 2)
                            {
                                globalSensor.sensorID = 3;//右边有警告，左边显示紫色
                            }
                        }
                        else if (connObj.light == LightStatus.Green)
                        {
                            // The guard "< 2" lets green and disarm replace only grey or dark
                            // grey. For example, lights Green, Yellow, Green give 4, then 3, then
                            // stay 3.
                            if (globalSensor.sensorID < 2)
                            {
                                globalSensor.sensorID = 4;//右边都正常，左边显示绿色
                            }
                        }
                        else if (connObj.light == LightStatus.DISARM)
                        {
                            if (globalSensor.sensorID < 2)
                            {
                                globalSensor.sensorID = 0;//右边都disarm，左边显示暗灰色
                            }
                        }
                    }
                }
                // The image index is taken from the final colour code.
                globalSensor.imageID = globalSensor.sensorID;
            }
        }

        private void m_ic_OnTxerRefreshEvent(object sender)
        {
            // New connection data is requested only while the form is visible, so a hidden viewer
            // does not ask for it.
            if (this.Visible)
            {
                m_siteMapManager.m_ic.GetCurrentTxerConnections();
            }
        }


        public void OnSitePlayback(bool isPlayback)
        {
            m_isPlayback = isPlayback;
        }

        
        /// <summary>
        /// Blanks the background with an empty bitmap the size of the picture box, resets the
        /// viewer and hides it. Any exception is swallowed so logout continues.
        /// </summary>
        public void OnUserLogOut()
        {
            try
            {
                m_siteMapObj.Clear();
                m_backGroupImage = new Bitmap(SiteMapPictureBox.Width, SiteMapPictureBox.Height);
                SiteMapPictureBox.Tag = null;
                ResetAll();
                if (Visible)
                {
                    Visible = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Loads a preview file into the first of the three history picture boxes whose Tag matches
        /// mapID. Nothing happens unless the history group box is visible.
        /// </summary>
        private void m_ic_OnSiteMapPreviewFileEvent(object sender, string filename, string mapID)
        {
            try
            {
                if (filename != "" && historyGroupBox.Visible)
                {
                    // The stream is closed right after decoding, once a copy is made, since an
                    // image from a stream needs it open. Each picture box gets a Clone, so no box
                    // holds on to the file or shares the decoded image.
                    FileStream fileStream = new FileStream(filename, FileMode.Open);
                    Image previewImage;
                    using (Image streamImage = Image.FromStream(fileStream))
                        previewImage = new Bitmap(streamImage);
                    fileStream.Close();

                    // Convert.ToInt32 treats a null Tag as 0. A mapID that is not numeric throws,
                    // and the catch below logs it.
                    if (Convert.ToInt32(pictureBox1.Tag) == Convert.ToInt32(mapID))
                    {
                        lock (m_lockImage)
                        {
                            // The old image is disposed before it is replaced, so the box never
                            // shows a disposed image.
                            if (pictureBox1.Image != null)
                            {
                                pictureBox1.Image.Dispose();
                                pictureBox1.Image = null;
                            }
                            if (previewImage != null)
                            {
                                pictureBox1.Image = (Image)previewImage.Clone();
                            }
                        }
                    }
                    else if (Convert.ToInt32(pictureBox2.Tag) == Convert.ToInt32(mapID))
                    {
                        lock (m_lockImage)
                        {
                            if (pictureBox2.Image != null)
                            {
                                pictureBox2.Image.Dispose();
                                pictureBox2.Image = null;
                            }
                            if (previewImage != null)
                            {
                                pictureBox2.Image = (Image)previewImage.Clone();
                            }
                        }
                    }
                    else if (Convert.ToInt32(pictureBox3.Tag) == Convert.ToInt32(mapID))
                    {
                        lock (m_lockImage)
                        {
                            if (pictureBox3.Image != null)
                            {
                                pictureBox3.Image.Dispose();
                                pictureBox3.Image = null;
                            }
                            if (previewImage != null)
                            {
                                pictureBox3.Image = (Image)previewImage.Clone();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Requests the day and/or night image for the tooltip from the camera image info already
        /// received. It sets the Needed flags here; the images then arrive through
        /// m_vvic_OnGetSiteACameraImageDataEvent.
        /// </summary>
        private void GetDataForDayAndNightToolTip(int siteID, int camIndex, List<CameraImageTypes> camImageTypeList, int cameraImageTypeIndex)
        {
            // With no image info there is nothing to request, and the flags and title are left
            // untouched.
            if (m_allSiteCameraImageInfo == null || m_allSiteCameraImageInfo.Count <= 0)
            {
                return;
            }

            // Camera 0, the whole site, uses the first info entry whatever its SiteID, and only if
            // at least one image type was asked for.
            if (camIndex == 0)
            {
                SiteCameraImageInfo firstInfo = m_allSiteCameraImageInfo[0];

                if (camImageTypeList.Count > 0)
                {
                    if (firstInfo.MyCameraImageTypes == CameraImageTypes.CamDay || firstInfo.MyCameraImageTypes == CameraImageTypes.PresetDay)
                    {
                        m_dayAndNightImageToolTip.IsDayImageNeeded = true;
                        m_ic.GetSiteACameraImageData(m_getSiteACameraImageDataDel, firstInfo);
                    }
                    else if (firstInfo.MyCameraImageTypes == CameraImageTypes.CamNight || firstInfo.MyCameraImageTypes == CameraImageTypes.PresetNight)
                    {
                        m_dayAndNightImageToolTip.IsNightImageNeeded = true;
                        m_ic.GetSiteACameraImageData(m_getSiteACameraImageDataDel, firstInfo);
                    }
                }

                if (camImageTypeList.Count > 1 && m_allSiteCameraImageInfo.Count > 1)
                {
                    SiteCameraImageInfo secondInfo = m_allSiteCameraImageInfo[1];

                    // The second entry is requested only when it is the other half of a pair: same
                    // camera, same type index, different type.
                    if (firstInfo.CamIndex == secondInfo.CamIndex &&
                        firstInfo.CameraImageTypeIndex == secondInfo.CameraImageTypeIndex &&
                        firstInfo.MyCameraImageTypes != secondInfo.MyCameraImageTypes)
                    {
                        if (secondInfo.MyCameraImageTypes == CameraImageTypes.CamDay || secondInfo.MyCameraImageTypes == CameraImageTypes.PresetDay)
                        {
                            m_dayAndNightImageToolTip.IsDayImageNeeded = true;
                            m_ic.GetSiteACameraImageData(m_getSiteACameraImageDataDel, secondInfo);
                        }
                        if (secondInfo.MyCameraImageTypes == CameraImageTypes.CamNight || secondInfo.MyCameraImageTypes == CameraImageTypes.PresetNight)
                        {
                            m_dayAndNightImageToolTip.IsNightImageNeeded = true;
                            m_ic.GetSiteACameraImageData(m_getSiteACameraImageDataDel, secondInfo);
                        }
                    }
                }
            }
            else
            {
                // camIndex arrives 1-based and info.CamIndex is 0-based, so camera 3 matches
                // CamIndex 2. cameraImageTypeIndex is only checked on this path.
                camIndex--;
                foreach (SiteCameraImageInfo info in m_allSiteCameraImageInfo)
                {
                    // Every matching entry issues its own request, so several matches send several
                    // requests.
                    if (Convert.ToInt32(info.SiteID) == siteID &&
                        info.CamIndex == camIndex &&
                        camImageTypeList.Contains(info.MyCameraImageTypes) &&
                        info.CameraImageTypeIndex == cameraImageTypeIndex)
                    {
                        if (info.MyCameraImageTypes == CameraImageTypes.CamDay || info.MyCameraImageTypes == CameraImageTypes.PresetDay)
                        {
                            m_dayAndNightImageToolTip.IsDayImageNeeded = true;
                            m_ic.GetSiteACameraImageData(m_getSiteACameraImageDataDel, info);
                        }
                        if (info.MyCameraImageTypes == CameraImageTypes.CamNight || info.MyCameraImageTypes == CameraImageTypes.PresetNight)
                        {
                            m_dayAndNightImageToolTip.IsNightImageNeeded = true;
                            m_ic.GetSiteACameraImageData(m_getSiteACameraImageDataDel, info);
                        }
                    }
                }
            }

            // The title is copied whenever a flag is set, including a flag set before this call,
            // since the flags are not cleared here.
            if (m_dayAndNightImageToolTip.IsDayImageNeeded || m_dayAndNightImageToolTip.IsNightImageNeeded)
            {
                ((ToolTip)m_dayAndNightImageToolTip).ToolTipTitle = siteMapToolTip.ToolTipTitle;
            }
        }
    }
}
