/*
 * Brings a site map onto the viewer through a chain of info-client replies: the list of accessible
 * map IDs, then the background image file, then the map data file. Each of the three handlers
 * detaches itself when it fires. The image handler attaches and requests the next step. A shared
 * timeout timer is stopped when a reply arrives and restarted when the next request goes out, and
 * the m_isRequesting… flags mark which reply is pending. The data-file handler fills the icon
 * image lists on its first call only, then passes the file to LoadDataFile; the other methods dim
 * icons on disconnect and clear the viewer's lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Runtime.Remoting;
using System.Timers;
using System.Security;

using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Timers;
using System.Xml.Serialization;

using WelroNo;

namespace VV.SiteMapCtrl
{
    partial class SiteMapViewer : System.Windows.Forms.Form
    {

        #region XML Handle event

        /// <summary>
        /// Handles the reply that lists which site-map IDs the current user group may open. A null
        /// list ends the chain here; otherwise the IDs are stored and the site map is requested.
        /// </summary>
        void m_ic_OnSiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID)
        {
            try
            {
                // Detaching first makes this a one-shot handler: a later access-control reply
                // reaches it only if something subscribes it again.
                m_siteMapManager.m_ic.OnSiteMapAccessCtrlReceivedEvent -= new IC.VVInfoClient.SiteMapAccessCtrlReceivedEvent(m_ic_OnSiteMapAccessCtrlReceivedEvent);
                // A null array means the group has no site map, so the viewer is disabled instead
                // of requesting one.
                if (siteMapID == null)
                {
                    // m_accessableSiteMap becomes a one-element array holding null, so
                    // LoadLastSiteMap still has an array to walk. Convert.ToInt32 turns that null
                    // entry into 0.
                    toolStrip_main.Enabled = false;
                    // inform user there is no site map
                    m_accessableSiteMap = new string[1];          
                    // The notice is shown only while the form is on screen, and the form is hidden
                    // once the user closes the box.
                    if (this.Visible)
                    {
                        MessageBox.Show(LangTranslationLib.LangTranslator.Translate("No siteMAP is created or available for the current user group."),
                            LangTranslationLib.LangTranslator.Translate("Information"), MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        this.Visible = false;

                    }
            
                    // Only a VIEWER_ONLY request is cleared to NONE; any other pending request
                    // type is left as it was.
                    if (m_requestSiteMapType == RequestSiteMapType.VIEWER_ONLY)
                    {
                        m_requestSiteMapType = RequestSiteMapType.NONE;
                    }

                   
                    // Returning here skips the subscription and GetSiteMap below, so no map
                    // request goes out for a group with no maps.
                    return;
                }
                
                m_accessableSiteMap = siteMapID;
                // The handler is attached before GetSiteMap is called, so a reply raised during or
                // right after the call is not missed.
                m_siteMapManager.OnSiteMapReceivedEvent += new SiteMapManager.SiteMapReceivedEvent(m_siteMapManager_OnSiteMapReceivedEvent);

                m_siteMapManager.GetSiteMap();

            }
            catch (System.Exception error)
            {
                MelveTix.AsyncLogWriter.logCatch(this, error);
            }
        }

        /// <summary>
        /// Reselects the map in m_siteMapID if its ID is still among the accessible IDs. Otherwise
        /// it clears the site list, sets the ID to 0, enables the toolbar and redraws under the
        /// default label.
        /// </summary>
        private void LoadLastSiteMap()
        {
            try
            {
                bool IsSiteMapAvailable = false;

                // Without this guard the foreach below would throw on a null array; with it the
                // loop sees one null entry.
                if (m_accessableSiteMap == null)
                {
                    m_accessableSiteMap = new string[1];
                }

                foreach (string mapID in m_accessableSiteMap)
                {
                    // Convert.ToInt32 returns 0 for a null string, so the placeholder entry
                    // matches when m_siteMapID is 0, and SetSiteMapID then receives null. A
                    // non-numeric ID throws FormatException, which is logged below. Example: IDs
                    // {"3","7"} with m_siteMapID 7 skips "3", matches "7" and calls
                    // SetSiteMapID("7").
                    if (Convert.ToInt32(mapID) == m_siteMapID)
                    {
                        SetSiteMapID(mapID);
                        IsSiteMapAvailable = true;
                        // Only the first matching ID is used.
                        break;
                    }
                }

                // The last map is no longer accessible, so the viewer falls back to an empty map
                // with ID 0.
                if (!IsSiteMapAvailable)
                {
                    siteShortFormToolStripComboBox.Items.Clear();
                    m_siteMapID = 0;
                    toolStrip_main.Enabled = true;
                    RefreshSiteMapPictureBox();
                    siteMapNameToolStripLabel.Text = "siteMAP Name";
                }
            }
            catch (System.Exception err)
            {
                MelveTix.AsyncLogWriter.logCatch(this, err);
            }
        }
        /// <summary>
        /// Dims the icons for a site, or for one camera, after a disconnect. It first walks the
        /// cameras, then the other icon types; the second pass runs only when the whole site is no
        /// longer connected.
        /// </summary>
        void SiteDisconnectEvent(string siteID, int camID)
        {
            // This conversion is outside any try, so a non-numeric siteID throws to the caller
            // before any icon changes.
            int iSiteID = Convert.ToInt32(siteID);
            // Set when any icon of the site may have changed, so the picture box is redrawn once
            // at the end rather than per icon.
            bool isRefreshSiteMap = false;

            // 1)
            foreach (XMLCameraObj cm in m_cameraObj)
            {
                // Any camera on the site marks the map for a redraw, even if its icon ends up
                // unchanged.
                if (cm.siteID == iSiteID)
                {
                    isRefreshSiteMap = true;
                    // When the whole site is down, every camera of that site leaves the video-loss
                    // alarm list, loses its connected-camera record and is dimmed.
                    if (!CheckIsConnectedSite(iSiteID))
                    {
                        if (m_triggeringVideoLoss.Contains(cm))
                        {
                            m_triggeringVideoLoss.Remove(cm);
                        }

                        if (CheckIsConnectedCamera(iSiteID, cm.cameraID))
                        {
                            RemoveConnectedCamera(iSiteID, cm.cameraID);
                        }

                        // Folds any icon index into the dim block that starts at CAMERA_TYPE. For
                        // example, an index of 2×CAMERA_TYPE+3 becomes CAMERA_TYPE+3, and an index
                        // of 3 also becomes CAMERA_TYPE+3.
                        cm.imageID = cm.imageID % CAMERA_TYPE + CAMERA_TYPE;
                    }
                    else if (cm.cameraID == camID)
                    {
                        // The site is still connected, so only the camera whose ID equals camID is
                        // dimmed; the site's other cameras keep their icons.
                        cm.imageID = cm.imageID % CAMERA_TYPE + CAMERA_TYPE;
                    }
                }

            }
            // 2)
            if (!CheckIsConnectedSite(Convert.ToInt32(siteID)))
            {
                // The site check runs again here, so this pass also runs when the site has no
                // cameras and the first loop never made the check. It drops every remaining alarm
                // for the site and dims all non-camera icons.
                isRefreshSiteMap = true;

                // Removing by index while walking forward needs the c-- below. Example: entries
                // [A(site 5), B(site 5), C(site 2)] with site 5: A is removed at 0, B shifts to 0,
                // c goes to -1 then back to 0, B is removed, and C stays.
                for (int c = 0; c < m_triggeringVideoLoss.Count; c++)
                {
                    // This also clears video-loss entries for the site that the camera loop above
                    // did not reach.
                    XMLCameraObj cam = (XMLCameraObj)m_triggeringVideoLoss[c];
                    if (cam.siteID == iSiteID)
                    {
                        m_triggeringVideoLoss.RemoveAt(c);
                        c--;
                    }
                }

                foreach (SensorObj se in m_sensorObj)
                {
                    if (se.siteID == iSiteID)
                    {
                        // The sensor leaves the active-alarm list so a disconnected site no longer
                        // counts as triggering.
                        if (m_triggeringSensor.Contains(se))
                        {
                            m_triggeringSensor.Remove(se);
                        }
                        se.active = false;

                        // Same folding as for cameras: the index lands in the block starting at
                        // SENSOR_TYPE, keeping its offset within a block.
                        se.imageID = se.imageID % SENSOR_TYPE + SENSOR_TYPE;
                    }
                }

                foreach (SensorObj mo in m_motionObj)
                {
                    if (mo.siteID == iSiteID)
                    {
                        if (m_triggeringMotion.Contains(mo))
                        {
                            m_triggeringMotion.Remove(mo);
                        }
                        // Any int modulo 1 is 0, so the motion icon index always becomes 1.
                        mo.imageID = mo.imageID % 1 + 1;
                    }
                }

                foreach (SwitchObj sw in m_switchObj)
                {
                    if (sw.siteID == iSiteID)
                    {
                        sw.active = false;

                        // The index is folded into the block starting at SWITCH_TYPE, keeping its
                        // offset within a block.
                        sw.imageID = sw.imageID % SWITCH_TYPE + SWITCH_TYPE;
                    }
                }

                foreach (AudioObj ao in m_audioObj)
                {
                    if (ao.siteID == iSiteID)
                    {
                        ao.active = false;
                        // As with motion icons, the audio icon index always becomes 1.
                        ao.imageID = ao.imageID % 1 + 1;
                    }
                }
            }

            // Nothing is redrawn when no icon belongs to the site and the site is still connected.
            if (isRefreshSiteMap)
            {
                RefreshSiteMapPictureBox();
            }
        }
        /// <summary>
        /// triggered when siteMapBackgroundFile is received
        /// </summary>
        void m_ic_OnFileEvent(object sender, string filename, string mapID)
        {
            // The timer is stopped and the flag cleared before the try, so both hold even if
            // loading the image throws.
            m_getDataTimeOutTimer.Stop();
            m_isRequestingFileEvent = false;
           
            MelveTix.AsyncLogWriter.logMessage(this, "siteMAP image file received");
            try
            {
                // The handler is detached so the same handler is not left attached for the next
                // map's picture reply.
                m_siteMapManager.m_ic.OnSiteMapPictureReceivedEvent -= new IC.VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnFileEvent);
                if (File.Exists(filename))
                {
                    // ReadWrite sharing lets the file be opened even while another handle still
                    // has it open for writing.
                    using (FileStream fs = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                    {
                        // create background image
                        using (Image streamImage = Image.FromStream(fs))
                        {
                            // Image.FromStream needs its stream kept open for the image's
                            // lifetime. Copying into a new Bitmap detaches the image, so the
                            // stream can close when the using block ends.
                            m_backGroupImage = new Bitmap(streamImage);
                        }
                        fs.Close();
                    }
                    // The picture box's image is replaced under m_lockImage, and the old image is
                    // disposed first to release its GDI+ resources.
                    lock (m_lockImage)
                    {
                        if (SiteMapPictureBox.Image != null)
                        {
                            SiteMapPictureBox.Image.Dispose();
                            SiteMapPictureBox.Image = null;
                        }
                        if (m_backGroupImage != null)
                        {
                            // The box gets a clone, so disposing the box's image later leaves
                            // m_backGroupImage usable.
                            SiteMapPictureBox.Image = (Image)m_backGroupImage.Clone();
                        }
                    }

                   
                }
                else
                {
                    // something goes wrong on sitemap background image downloading
                    if (m_isStandbyUnit)
                    {
                        // A standby unit is told to update its database from the main unit. Other
                        // units get a plain missing-image warning.
                        MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please update the database in main unit to get the most updated siteMAP data!"),
                                       LangTranslationLib.LangTranslator.Translate("Warning"), MessageBoxButtons.OK,
                                       MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Backgroud image is missing!"),
                                       LangTranslationLib.LangTranslator.Translate("Warning"), MessageBoxButtons.OK,
                                       MessageBoxIcon.Stop);
                    }
                    lock (m_lockImage)
                    {
                        if (SiteMapPictureBox.Image != null)
                        {
                            SiteMapPictureBox.Image.Dispose();
                            SiteMapPictureBox.Image = null;
                        }
                        // A blank 3840×2160 bitmap stands in for the background, so the sizing and
                        // drawing steps below still have an image.
                        SiteMapPictureBox.Image = new Bitmap(3840, 2160);
                        // Unlike the branch above, the field and the picture box share this one
                        // bitmap instead of holding separate copies.
                        m_backGroupImage = SiteMapPictureBox.Image;
                    }
                }

                
                // The picture box is sized to the image's pixel size, not to the form.
                SiteMapPictureBox.Width = SiteMapPictureBox.Image.Width;
                SiteMapPictureBox.Height = SiteMapPictureBox.Image.Height;
                // The Tag records which map ID the shown background belongs to.
                SiteMapPictureBox.Tag = m_siteMapID;

                Screen.FromControl(this);

                // The data-file handler is attached, the pending flag set and the timer started
                // before the request is sent, so a fast reply or a timeout finds the state in
                // place.
                m_siteMapManager.m_ic.OnSiteMapDataFileEvent += new IC.VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
                m_isRequestingSiteMapDataEvent = true;
                m_getDataTimeOutTimer.Start();
                m_siteMapManager.m_ic.GetSiteMapDataFile(m_siteMapID.ToString());

                #region show picture

                // Drawing done through a Graphics from CreateGraphics is not kept when the box
                // repaints.
                m_graphics = SiteMapPictureBox.CreateGraphics();
                
                #endregion

                if (SiteMapPictureBox.Image == null)
                {
                    if (m_isStandbyUnit)
                    {
                        MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please update the database in main unit to get the most updated siteMAP data!"),
                                       LangTranslationLib.LangTranslator.Translate("Warning"), MessageBoxButtons.OK,
                                       MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Backgroud image is missing!"),
                                       LangTranslationLib.LangTranslator.Translate("Warning"), MessageBoxButtons.OK,
                                       MessageBoxIcon.Stop);
                    }
                }

            }
            catch (System.Exception error)
            {
                // After an exception the data-file request above may not have been sent, though
                // the image handler has already been detached.
                MelveTix.AsyncLogWriter.logCatch(this, error);
            }
        }
        /// <summary>
        /// The flag set here is read by the image handler to choose between the standby warning and
        /// the missing-image warning.
        /// </summary>
        public void SetIsStandbyUnit(bool isStandbyUnit)
        {
            m_isStandbyUnit = isStandbyUnit;
        }
        #region data loading
        /// <summary>
        /// remove everything underlying the header, the header included
        /// </summary>
        private void ResetAll()
        {
            // triggering numbers reset
            m_triggeringSensor.Clear();
            // The triggering lists hold the icons that are alarming now; they are cleared along
            // with the component lists they point into.
            m_triggeringMotion.Clear();
            m_triggeringVideoLoss.Clear();

            //Component List reset
            m_lineObj.Clear();
            // Every drawable object list is emptied, so a data file loaded next starts from an
            // empty map.
            m_cameraObj.Clear();
            m_switchObj.Clear();
            m_sensorObj.Clear();
            m_rectObj.Clear();
            m_audioObj.Clear();
            m_siteIndicatorObj.Clear();
            m_goToObj.Clear();
            m_presetObj.Clear();
            m_textObj.Clear();
            m_motionObj.Clear();
            m_customImagesObj.Clear();
            m_transmitterObj.Clear();
            m_globalIndicatorObj.Clear();
            m_xmlVideoView.Clear();
            m_disarmSiteList.Clear();            

            // NONE is also reset, so no component kind stays selected from the previous map.
            m_componentType = SiteMapEditor.ObjectIndex.NONE;

            // The site short-form choices are rebuilt from the next map's data.
            siteShortFormToolStripComboBox.Items.Clear();

            //NEW Site Check
            m_siteCheckResultList.Clear();
        }


        /// <summary>
        /// Clears only alarm and disarm state and keeps the components, so the current map can be
        /// re-evaluated without reloading its objects.
        /// </summary>
        private void ResetTriggeringList()
        {
            // triggering numbers reset
            m_triggeringSensor.Clear();
            m_triggeringVideoLoss.Clear();
            m_triggeringMotion.Clear();
            m_disarmSiteList.Clear();
        }

        /// <summary>
        /// Handles the map data file reply. On the first call it fills every icon image list, then
        /// it clears the pending request state and loads the file.
        /// </summary>
        void m_ic_OnSiteMapDataFileEvent(object sender, string filename, string mapID)
        {
            if (!m_isLoadData)
            {
                m_isLoadData = true;
                // we load ImageList so it can be used anywhere
                ComponentResourceManager resources = null;

                // The video-view list is filled from MainForm's resources only when it is still
                // empty.
                if (imageList_videoView.Images.Count == 0)
                {
                    // we set ImageList for VideoView
                    resources = new ComponentResourceManager(typeof(MainForm));

                    imageList_videoView.ImageStream = ((ImageListStreamer)(resources.GetObject("autoView64ImageList.ImageStream")));
                    imageList_videoView.TransparentColor = Color.Transparent;

                    // Keys are assigned by index after the stream is set, so icons can also be
                    // looked up by name.
                    imageList_videoView.Images.SetKeyName(0, "1x1.PNG");
                    imageList_videoView.Images.SetKeyName(1, "2x2.PNG");
                    imageList_videoView.Images.SetKeyName(2, "1B3M.PNG");
                    imageList_videoView.Images.SetKeyName(3, "1B5M.PNG");
                    imageList_videoView.Images.SetKeyName(4, "2x3.PNG");
                    imageList_videoView.Images.SetKeyName(5, "2B4M.png");
                    imageList_videoView.Images.SetKeyName(6, "3x3.PNG");
                    imageList_videoView.Images.SetKeyName(7, "3x4.png");
                    imageList_videoView.Images.SetKeyName(8, "1B11M.png");
                    imageList_videoView.Images.SetKeyName(9, "4x4.PNG");
                    imageList_videoView.Images.SetKeyName(10, "4x5.png");
                    imageList_videoView.Images.SetKeyName(11, "5x5.PNG");
                    imageList_videoView.Images.SetKeyName(12, "5x7.png");
                    imageList_videoView.Images.SetKeyName(13, "6x6.PNG");
                    imageList_videoView.Images.SetKeyName(14, "6x8.png");
                    imageList_videoView.Images.SetKeyName(15, "7x7.PNG");
                    imageList_videoView.Images.SetKeyName(16, "7x9.png");
                    imageList_videoView.Images.SetKeyName(17, "8x8.PNG");
                    imageList_videoView.Images.SetKeyName(18, "1S5.png");
                    imageList_videoView.Images.SetKeyName(19, "1S8.png");
                    imageList_videoView.Images.SetKeyName(20, "1S12.png");
                    imageList_videoView.Images.SetKeyName(21, "1S16.png");
                    imageList_videoView.Images.SetKeyName(22, "auto.PNG");
                }
                // we set ImageList for Audio Icons
                resources = new ComponentResourceManager(typeof(SiteMapViewer));

                // The remaining lists come from this form's own resources, each set from its
                // stream and then keyed by index.
                imageList_Audio.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_Audio.ImageStream")));
                imageList_Audio.TransparentColor = Color.Transparent;

                imageList_Audio.Images.SetKeyName(0, "headphone.png");
                imageList_Audio.Images.SetKeyName(1, "headphone_dim.png");
                imageList_Audio.Images.SetKeyName(2, "Audio_2_mute.png");

                // we set ImageList for Sensor Icons
                imageList_Sensor.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_Sensor.ImageStream")));
                imageList_Sensor.TransparentColor = Color.Transparent;

                // The sensor list is laid out in blocks of ten in a fixed order: alarm, entry,
                // exit, fire, PIR, arm, pf, temper, lock, network loss. The blocks are deep green
                // (0–9), dim (10–19), red (20–29), light green (30–39), cross (40–49), red line
                // (50–59) and light-green line (60–69), followed by five orange sensor icons
                // (70–74).
                imageList_Sensor.Images.SetKeyName(0, "AlarmSensor_deepgreen.png");
                imageList_Sensor.Images.SetKeyName(1, "AlarmSensor_ENTRY_deepgreen.png");
                imageList_Sensor.Images.SetKeyName(2, "AlarmSensor_EXIT_deepgreen.png");
                imageList_Sensor.Images.SetKeyName(3, "AlarmSensor_FIRE_deepgreen.png");
                imageList_Sensor.Images.SetKeyName(4, "AlarmSensor_PIR_deepgreen.png");
                imageList_Sensor.Images.SetKeyName(5, "Arm_deepgreen.png");
                imageList_Sensor.Images.SetKeyName(6, "pf_green.png");
                imageList_Sensor.Images.SetKeyName(7, "temper_green.png");
                imageList_Sensor.Images.SetKeyName(8, "lock_green.png");
                imageList_Sensor.Images.SetKeyName(9, "network_loss_green.png");

                imageList_Sensor.Images.SetKeyName(10, "AlarmSensor_dim.png");
                imageList_Sensor.Images.SetKeyName(11, "AlarmSensor_ENTRY_dim.png");
                imageList_Sensor.Images.SetKeyName(12, "AlarmSensor_EXIT_dim.png");
                imageList_Sensor.Images.SetKeyName(13, "AlarmSensor_FIRE_dim.png");
                imageList_Sensor.Images.SetKeyName(14, "AlarmSensor_PIR_dim.png");
                imageList_Sensor.Images.SetKeyName(15, "Arm_dim.png");
                imageList_Sensor.Images.SetKeyName(16, "pf_dim.png");
                imageList_Sensor.Images.SetKeyName(17, "temper_dim.png");
                imageList_Sensor.Images.SetKeyName(18, "lock_dim.png");
                imageList_Sensor.Images.SetKeyName(19, "network_loss_dim.png");

                imageList_Sensor.Images.SetKeyName(20, "AlarmSensor_red.png");
                imageList_Sensor.Images.SetKeyName(21, "AlarmSensor_ENTRY_red.png");
                imageList_Sensor.Images.SetKeyName(22, "AlarmSensor_EXIT_red.png");
                imageList_Sensor.Images.SetKeyName(23, "AlarmSensor_FIRE_red.png");
                imageList_Sensor.Images.SetKeyName(24, "AlarmSensor_PIR_red.png");
                imageList_Sensor.Images.SetKeyName(25, "Arm_red.png");
                imageList_Sensor.Images.SetKeyName(26, "pf_red.png");
                imageList_Sensor.Images.SetKeyName(27, "temper_red.png");
                imageList_Sensor.Images.SetKeyName(28, "lock_red.png");
                imageList_Sensor.Images.SetKeyName(29, "network_loss_red.png");

                imageList_Sensor.Images.SetKeyName(30, "AlarmSensor_lightgreen.png");
                imageList_Sensor.Images.SetKeyName(31, "AlarmSensor_ENTRY_lightgreen.png");
                imageList_Sensor.Images.SetKeyName(32, "AlarmSensor_EXIT_lightgreen.png");
                imageList_Sensor.Images.SetKeyName(33, "AlarmSensor_FIRE_lightgreen.png");
                imageList_Sensor.Images.SetKeyName(34, "AlarmSensor_PIR_lightgreen.png");
                imageList_Sensor.Images.SetKeyName(35, "Arm_lightgreen.png");
                imageList_Sensor.Images.SetKeyName(36, "pf_light.png");
                imageList_Sensor.Images.SetKeyName(37, "temper_light.png");
                imageList_Sensor.Images.SetKeyName(38, "lock_light.png");
                imageList_Sensor.Images.SetKeyName(39, "network_loss_light.png");

                imageList_Sensor.Images.SetKeyName(40, "AlarmSensor_deepgreen_cross.png");
                imageList_Sensor.Images.SetKeyName(41, "AlarmSensor_ENTRY_deepgreen_cross.png");
                imageList_Sensor.Images.SetKeyName(42, "AlarmSensor_EXIT_deepgreen_cross.png");
                imageList_Sensor.Images.SetKeyName(43, "AlarmSensor_FIRE_deepgreen_cross.png");
                imageList_Sensor.Images.SetKeyName(44, "AlarmSensor_PIR_deepgreen_cross.png");
                imageList_Sensor.Images.SetKeyName(45, "Arm_dim.png");
                imageList_Sensor.Images.SetKeyName(46, "pf_dim.png");
                imageList_Sensor.Images.SetKeyName(47, "temper_dim.png");
                imageList_Sensor.Images.SetKeyName(48, "lock_dim.png");
                imageList_Sensor.Images.SetKeyName(49, "network_loss_dim.png");

                imageList_Sensor.Images.SetKeyName(50, "AlarmSensor_red_line.png");
                imageList_Sensor.Images.SetKeyName(51, "AlarmSensor_ENTRY_red_line.png");
                imageList_Sensor.Images.SetKeyName(52, "AlarmSensor_EXIT_red_line.png");
                imageList_Sensor.Images.SetKeyName(53, "AlarmSensor_FIRE_red_line.png");
                imageList_Sensor.Images.SetKeyName(54, "AlarmSensor_PIR_red_line.png");
                imageList_Sensor.Images.SetKeyName(55, "Arm_red.png");
                imageList_Sensor.Images.SetKeyName(56, "pf_red.png");
                imageList_Sensor.Images.SetKeyName(57, "temper_red.png");
                imageList_Sensor.Images.SetKeyName(58, "lock_red.png");
                imageList_Sensor.Images.SetKeyName(59, "network_loss_red.png");

                imageList_Sensor.Images.SetKeyName(60, "AlarmSensor_lightgreen_line.png");
                imageList_Sensor.Images.SetKeyName(61, "AlarmSensor_ENTRY_lightgreen_line.png");
                imageList_Sensor.Images.SetKeyName(62, "AlarmSensor_EXIT_lightgreen_line.png");
                imageList_Sensor.Images.SetKeyName(63, "AlarmSensor_FIRE_lightgreen_line.png");
                imageList_Sensor.Images.SetKeyName(64, "AlarmSensor_PIR_lightgreen_line.png");
                imageList_Sensor.Images.SetKeyName(65, "Arm_lightgreen.png");
                imageList_Sensor.Images.SetKeyName(66, "pf_light.png");
                imageList_Sensor.Images.SetKeyName(67, "temper_light.png");
                imageList_Sensor.Images.SetKeyName(68, "lock_light.png");
                imageList_Sensor.Images.SetKeyName(69, "network_loss_light.png");

                imageList_Sensor.Images.SetKeyName(70, "AlarmSensor_orange.png");
                imageList_Sensor.Images.SetKeyName(71, "AlarmSensor_ENTRY_orange.png");
                imageList_Sensor.Images.SetKeyName(72, "AlarmSensor_EXIT_orange.png");
                imageList_Sensor.Images.SetKeyName(73, "AlarmSensor_FIRE_orange.png");
                imageList_Sensor.Images.SetKeyName(74, "AlarmSensor_PIR_orange.PNG");

                // we set ImageList for Indicator Icons
                imageList_others.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_others.ImageStream")));
                imageList_others.TransparentColor = Color.Transparent;

                // Indexes 0–5 are global indicator colours, 6 is the link icon, and 7–11 are a
                // second indicator set.
                imageList_others.Images.SetKeyName(0, "global-green.png");
                imageList_others.Images.SetKeyName(1, "global-dim.png");
                imageList_others.Images.SetKeyName(2, "global-red.png");
                imageList_others.Images.SetKeyName(3, "global-yellow.png");
                imageList_others.Images.SetKeyName(4, "global-light.png");
                imageList_others.Images.SetKeyName(5, "global-orange.png");
                imageList_others.Images.SetKeyName(6, "Link.png");
                //For EM6
                imageList_others.Images.SetKeyName(7, "global-green2.png");
                imageList_others.Images.SetKeyName(8, "global-dim2.png");
                imageList_others.Images.SetKeyName(9, "global-red2.png");
                imageList_others.Images.SetKeyName(10, "global-yellow2.png");
                imageList_others.Images.SetKeyName(11, "global-light.png");

                // we set ImageList for Camera Icons
                imageList_Camera.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_Camera.ImageStream")));
                imageList_Camera.TransparentColor = Color.Transparent;

                // Camera icons come in blocks of eleven in the same direction order: eight arrow
                // directions, then dom, dom cross and dom p. The blocks are normal (0–10), dim
                // (11–21), viewing (22–32), vl viewing (33–43) and vl (44–54), with one more icon
                // at 55.
                imageList_Camera.Images.SetKeyName(0, "cam_left.png");
                imageList_Camera.Images.SetKeyName(1, "cam_left_up.png");
                imageList_Camera.Images.SetKeyName(2, "cam_up.png");
                imageList_Camera.Images.SetKeyName(3, "cam_right_up.png");
                imageList_Camera.Images.SetKeyName(4, "cam_right.png");
                imageList_Camera.Images.SetKeyName(5, "cam_right_down.png");
                imageList_Camera.Images.SetKeyName(6, "cam_down.png");
                imageList_Camera.Images.SetKeyName(7, "cam_left_down.png");
                imageList_Camera.Images.SetKeyName(8, "dom.png");
                imageList_Camera.Images.SetKeyName(9, "dom_cross.png");
                imageList_Camera.Images.SetKeyName(10, "dom_p.png");
                imageList_Camera.Images.SetKeyName(11, "cam_left_dim.png");
                imageList_Camera.Images.SetKeyName(12, "cam_left_up_dim.png");
                imageList_Camera.Images.SetKeyName(13, "cam_up_dim.png");
                imageList_Camera.Images.SetKeyName(14, "cam_right_up_dim.png");
                imageList_Camera.Images.SetKeyName(15, "cam_right_dim.png");
                imageList_Camera.Images.SetKeyName(16, "cam_right_down_dim.png");
                imageList_Camera.Images.SetKeyName(17, "cam_down_dim.png");
                imageList_Camera.Images.SetKeyName(18, "cam_left_down_dim.png");
                imageList_Camera.Images.SetKeyName(19, "dom_dim.png");
                imageList_Camera.Images.SetKeyName(20, "dom_cross_dim.png");
                imageList_Camera.Images.SetKeyName(21, "dom_p_dim.png");
                imageList_Camera.Images.SetKeyName(22, "cam_left_viewing.png");
                imageList_Camera.Images.SetKeyName(23, "cam_left_up_viewing.png");
                imageList_Camera.Images.SetKeyName(24, "cam_up_viewing.png");
                imageList_Camera.Images.SetKeyName(25, "cam_right_up_viewing.png");
                imageList_Camera.Images.SetKeyName(26, "cam_right_viewing.png");
                imageList_Camera.Images.SetKeyName(27, "cam_right_down_viewing.png");
                imageList_Camera.Images.SetKeyName(28, "cam_down_viewing.png");
                imageList_Camera.Images.SetKeyName(29, "cam_left_down_viewing.png");
                imageList_Camera.Images.SetKeyName(30, "dom_viewing.png");
                imageList_Camera.Images.SetKeyName(31, "dom_cross_viewing.png");
                imageList_Camera.Images.SetKeyName(32, "dom_p_viewing.png");

                imageList_Camera.Images.SetKeyName(33, "cam_left_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(34, "cam_left_up_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(35, "cam_up_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(36, "cam_right_up_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(37, "cam_right_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(38, "cam_right_down_vl.png");
                imageList_Camera.Images.SetKeyName(39, "cam_down_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(40, "cam_left_down_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(41, "dom_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(42, "dom_cross_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(43, "dom_p_vl_viewing.png");
                imageList_Camera.Images.SetKeyName(44, "cam_left_vl.png");
                imageList_Camera.Images.SetKeyName(45, "cam_left_up_vl.png");
                imageList_Camera.Images.SetKeyName(46, "cam_up_vl.png");
                imageList_Camera.Images.SetKeyName(47, "cam_right_up_vl.png");
                imageList_Camera.Images.SetKeyName(48, "cam_right_vl.png");
                imageList_Camera.Images.SetKeyName(49, "cam_right_down_vl.png");
                imageList_Camera.Images.SetKeyName(50, "cam_down_vl.png");
                imageList_Camera.Images.SetKeyName(51, "cam_left_down_vl.png");
                imageList_Camera.Images.SetKeyName(52, "dom_vl.png");
                imageList_Camera.Images.SetKeyName(53, "dom_cross_vl.png");
                imageList_Camera.Images.SetKeyName(54, "dom_p_vl.png");
                imageList_Camera.Images.SetKeyName(55, "dom_cross_vl_viewing.png");


                // we set ImageList for Switch Icons
                imageList_Switch.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_Switch.ImageStream")));
                imageList_Switch.TransparentColor = Color.Transparent;

                // Switch icons are off, dim and on, at 0, 1 and 2.
                imageList_Switch.Images.SetKeyName(0, "new_switch_off.PNG");
                imageList_Switch.Images.SetKeyName(1, "new_switch_dim.PNG");
                imageList_Switch.Images.SetKeyName(2, "new_switch_on.PNG");

                // Preset Points
                imageList_presetP.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_presetP.ImageStream")));
                imageList_presetP.TransparentColor = Color.Transparent;

                // Preset icons follow the same normal, dim and on order as the switches.
                imageList_presetP.Images.SetKeyName(0, "preset.png");
                imageList_presetP.Images.SetKeyName(1, "preset_dim.png");
                imageList_presetP.Images.SetKeyName(2, "preset_on.png");

                // PA Points
                imageList_PA.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_PA.ImageStream")));
                imageList_PA.TransparentColor = Color.Transparent;

                // PA icons have only a normal and a dim image.
                imageList_PA.Images.SetKeyName(0, "pa.png");
                imageList_PA.Images.SetKeyName(1, "pa_dim.png");

                // CX-RX Transmitter Label
                imageList_transmitterLabel.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_transmitterLabel.ImageStream")));
                imageList_transmitterLabel.TransparentColor = Color.Transparent;

                // Indexes 0–4 hold the product labels for transmitters.
                imageList_transmitterLabel.Images.SetKeyName(0, "product_rx.png");
                imageList_transmitterLabel.Images.SetKeyName(1, "product_nx.png");
                imageList_transmitterLabel.Images.SetKeyName(2, "product_cx.png");
                imageList_transmitterLabel.Images.SetKeyName(3, "product_mx.png");
                imageList_transmitterLabel.Images.SetKeyName(4, "product_gx.png");

                // global indicator images
                imageList_globalIndicator.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_globalIndicator.ImageStream")));
                imageList_globalIndicator.TransparentColor = Color.Transparent;

                // Group sensor icons use the same colour order as the first six global indicators
                // in imageList_others.
                imageList_globalIndicator.Images.SetKeyName(0, "Group_Sensor_deepgreen.png");
                imageList_globalIndicator.Images.SetKeyName(1, "Group_Sensor_dim.png");
                imageList_globalIndicator.Images.SetKeyName(2, "Group_Sensor_red.png");
                imageList_globalIndicator.Images.SetKeyName(3, "Group_Sensor_yellow.png");
                imageList_globalIndicator.Images.SetKeyName(4, "Group_Sensor_lightgreen.png");
                imageList_globalIndicator.Images.SetKeyName(5, "Group_Sensor_orange.png");

                // motion indicator images
                imageList_motion.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_motion.ImageStream")));
                imageList_motion.TransparentColor = Color.Transparent;

                // Motion icons are deep green, dim, red and light green at 0–3.
                imageList_motion.Images.SetKeyName(0, "motion_indicator_deepgreen.png");
                imageList_motion.Images.SetKeyName(1, "motion_indicator_dim.png");
                imageList_motion.Images.SetKeyName(2, "motion_indicator_red.png");
                imageList_motion.Images.SetKeyName(3, "motion_indicator_lightgreen.png");


                // layout (large one)
                imageList_videoView.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_videoView.ImageStream")));
                imageList_videoView.TransparentColor = Color.Transparent;

                imageList_videoView.Images.SetKeyName(0, "1x1.PNG");
                imageList_videoView.Images.SetKeyName(1, "2x2.png");
                imageList_videoView.Images.SetKeyName(2, "1B3M.PNG");
                imageList_videoView.Images.SetKeyName(3, "1B5M.PNG");
                imageList_videoView.Images.SetKeyName(4, "2x3.PNG");
                imageList_videoView.Images.SetKeyName(5, "3x3.PNG");
                imageList_videoView.Images.SetKeyName(6, "1B9M.PNG");
                imageList_videoView.Images.SetKeyName(7, "2B8M.PNG");
                imageList_videoView.Images.SetKeyName(8, "1B12M.PNG");
                imageList_videoView.Images.SetKeyName(9, "3x5.PNG");
                imageList_videoView.Images.SetKeyName(10, "4x3.PNG");
                imageList_videoView.Images.SetKeyName(11, "4x4.PNG");
                imageList_videoView.Images.SetKeyName(12, "5x5.PNG");
                imageList_videoView.Images.SetKeyName(13, "6x6.PNG");
                imageList_videoView.Images.SetKeyName(14, "7x7.PNG");
                imageList_videoView.Images.SetKeyName(15, "8x6.PNG");
                imageList_videoView.Images.SetKeyName(16, "8x8.PNG");
            }
            // The reply ends the pending data request, so the timeout timer is stopped and reset.
            m_isRequestingSiteMapDataEvent = false;
            m_getDataTimeOutTimer.Stop();
            // The retry count restarts at 0 and the interval returns to 10000 ms, ten seconds, for
            // the next request.
            m_gobalRetryCount = 0;
            m_getDataTimeOutTimer.Interval = 10000; 


            MelveTix.AsyncLogWriter.logMessage(this, "siteMAP data file received");

            // Detached before loading, so a reply for a later map must attach the handler again,
            // as the image handler does.
            m_siteMapManager.m_ic.OnSiteMapDataFileEvent -= new IC.VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
            // LoadDataFile receives the path as given; the handler does not check whether the file
            // exists.
            LoadDataFile(filename);
        }
        #endregion

        #endregion

    }
}
