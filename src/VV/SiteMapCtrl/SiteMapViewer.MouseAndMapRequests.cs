/*
 * Handles the site map picture box for the viewer form: it builds tooltips and hover cursors,
 * turns mouse clicks on map objects into events or confirmation prompts, and paints through a
 * reusable off-screen buffer. It also decides which map to load. GetDataFromDatabase requests the
 * user's map access list, and m_siteMapManager_OnSiteMapReceivedEvent filters the received maps
 * against that list. LoadSiteMapAccordingToRequestType then picks a map, and SetSiteMapID requests
 * its image. Shared state ties these steps together: m_accessableSiteMap (null while access data
 * is pending), m_siteMapObj, m_siteMapID, and the picture box Tag holding the shown map ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting;
using System.Diagnostics;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace VV.SiteMapCtrl
{
    internal partial class SiteMapViewer : Form
    {

        /// <summary>
        /// Rebuilds the tooltip only when the pointer first lands on an object. The
        /// m_isDrawingSiteMapToolTip flag stays true while the pointer remains over objects, and is
        /// cleared only when it moves onto empty map area. The hover cursor and the history panel
        /// are updated on every move.
        /// </summary>
        private void pictureBox_SiteMap_MouseMove(object sender, MouseEventArgs e)
        {
            // The switch below reads m_componentType and the matching m_current... object as they
            // stand after GetSelectObject(e) returns true, so it must be called before either is
            // used.
            if (GetSelectObject(e))
            {
                try
                {
                    // Without this guard, every pixel of movement over the same object would clear
                    // and reset the tooltip, and the lookups for the day and night preview images
                    // would be repeated.
                    if (!m_isDrawingSiteMapToolTip)
                    {
                        siteMapToolTip.RemoveAll();
                        // Both image flags are cleared before the switch, so that a value left
                        // over from the previous object cannot select the image tooltip for this
                        // one.
                        m_dayAndNightImageToolTip.IsDayImageNeeded = false;
                        m_dayAndNightImageToolTip.IsNightImageNeeded = false;
                        m_dayAndNightImageToolTip.DayImage = null;
                        m_dayAndNightImageToolTip.NightImage = null;
                        // tempToolTips collects the body text. siteID stays 0 for the
                        // GLOBAL_INDICATOR and VIDEO_VIEW cases, which are handled through their
                        // own branches below.
                        string tempToolTips = "";
                        int siteID = 0;
                        int[] indicatorsTempSiteID = null;

                        switch (m_componentType)
                        {
                            // Camera, site indicator, motion and video server objects ask for
                            // CamDay and CamNight images. Preset points ask for PresetDay and
                            // PresetNight and also pass the preset id as the last argument, so the
                            // images are looked up per preset rather than per camera.
                            case SiteMapEditor.ObjectIndex.CAMERA:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Camera ") + m_currentCameraObj.cameraName;
                                siteID = m_currentCameraObj.siteID;

                                if (m_isShowPreviewImage)
                                {
                                    m_cameraImageTypesList.Clear();
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.CamDay);
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.CamNight);

                                    GetDataForDayAndNightToolTip(siteID, m_currentCameraObj.cameraID, m_cameraImageTypesList, 0);
                                }
                                break;
                            case SiteMapEditor.ObjectIndex.GLOBAL_INDICATOR:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Group indicator");
                                tempToolTips += LangTranslationLib.LangTranslator.Translate("Link to ") + ConvertMapIDToMapName(m_currentGlobalIndicatorObj.siteID.ToString()) + "\n";
                                // The group indicator's alarmList holds the site IDs that the
                                // indicator covers. The IDs are copied into an int array so the
                                // name listing below can cap how many it prints.
                                indicatorsTempSiteID = new int[m_currentGlobalIndicatorObj.alarmList.Count];
                                for (int j = 0; j < indicatorsTempSiteID.Length; j++)
                                {
                                    indicatorsTempSiteID[j] = (int)m_currentGlobalIndicatorObj.alarmList[j];
                                }
                                break;
                            case SiteMapEditor.ObjectIndex.GLOBAL_SENSOR:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Site indicator");
                                siteID = m_currentGlobalS.siteID;

                                if (m_isShowPreviewImage)
                                {
                                    m_cameraImageTypesList.Clear();
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.CamDay);
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.CamNight);

                                    // A site indicator passes 0 as the device ID, so the preview
                                    // request is made for the site alone. The video server case
                                    // below does the same.
                                    GetDataForDayAndNightToolTip(siteID, 0, m_cameraImageTypesList, 0);
                                }
                                break;
                            case SiteMapEditor.ObjectIndex.GO_TO:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Link");
                                tempToolTips = LangTranslationLib.LangTranslator.Translate("Link to ") + ConvertMapIDToMapName(m_currentGoToObj.linkTo);
                                siteID = m_currentGoToObj.siteID;
                                break;
                            case SiteMapEditor.ObjectIndex.MOTION:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Motion sensor ") + m_currentSensorObj.sensorID;
                                siteID = m_currentSensorObj.siteID;
                                if (m_isShowPreviewImage)
                                {
                                    m_cameraImageTypesList.Clear();
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.CamDay);
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.CamNight);

                                    GetDataForDayAndNightToolTip(siteID, m_currentSensorObj.sensorID, m_cameraImageTypesList, 0);
                                }
                                break;
                            case SiteMapEditor.ObjectIndex.PA:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Public Addressing (P.A)") + ", Channel " + m_currentAudioObj.channel;
                                siteID = m_currentAudioObj.siteID;
                                break;
                            case SiteMapEditor.ObjectIndex.PRESET_POINT:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Preset point") + ", Cam " + m_currentPresetObj.cameraID + ",Preset " + m_currentPresetObj.id;
                                siteID = m_currentPresetObj.siteID;

                                if (m_isShowPreviewImage)
                                {
                                    m_cameraImageTypesList.Clear();
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.PresetDay);
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.PresetNight);

                                    GetDataForDayAndNightToolTip(siteID, m_currentPresetObj.cameraID, m_cameraImageTypesList, m_currentPresetObj.id);
                                }
                                break;
                            case SiteMapEditor.ObjectIndex.SENSOR:
                                // A plain sensor shows its number in the title. A special sensor
                                // shows only "Sensor", followed by the suffix chosen below. For
                                // example, a POWER_FAILURE sensor gets the title "Sensor - Power
                                // failure".
                                if (m_currentSensorObj.specialType == SensorObj.SpecialType.NONE)
                                {
                                    siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Sensor") + " " + m_currentSensorObj.sensorID;
                                }
                                else
                                {
                                    siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Sensor");
                                }
                                siteID = m_currentSensorObj.siteID;
                                
                                if (m_currentSensorObj.specialType == SensorObj.SpecialType.ARM_DISARM)
                                {
                                    siteMapToolTip.ToolTipTitle += " - " + LangTranslationLib.LangTranslator.Translate("Arm disarm tamper");
                                }
                                else if (m_currentSensorObj.specialType == SensorObj.SpecialType.POWER_FAILURE)
                                {
                                    siteMapToolTip.ToolTipTitle += " - " + LangTranslationLib.LangTranslator.Translate("Power failure");
                                }
                                else if (m_currentSensorObj.specialType == SensorObj.SpecialType.SECURITY_SWITCH)
                                {
                                    siteMapToolTip.ToolTipTitle += " - " + LangTranslationLib.LangTranslator.Translate("Security switch tamper");
                                }
                                else if (m_currentSensorObj.specialType == SensorObj.SpecialType.SYSTEM_TAMPER)
                                {
                                    siteMapToolTip.ToolTipTitle += " - " + LangTranslationLib.LangTranslator.Translate("System tamper");
                                }
                                else if (m_currentSensorObj.specialType == SensorObj.SpecialType.NETWORK_LOSS)
                                {
                                    siteMapToolTip.ToolTipTitle += " - " + LangTranslationLib.LangTranslator.Translate("Network loss");
                                }
                                break;
                            case SiteMapEditor.ObjectIndex.SPEAKER:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Audio reception, Channel") + " " + m_currentAudioObj.channel;
                                siteID = m_currentAudioObj.siteID;
                                break;
                            case SiteMapEditor.ObjectIndex.SWITCH:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Switch ") + m_currentSwitchObj.switchID;
                                siteID = m_currentSwitchObj.siteID;
                                break;
                            case SiteMapEditor.ObjectIndex.TRANSMITTER:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Video server");
                                siteID = m_currentTransmitterLabelObj.siteID;

                                if (m_isShowPreviewImage)
                                {
                                    m_cameraImageTypesList.Clear();
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.CamDay);
                                    m_cameraImageTypesList.Add(GarraRex.Objects.CameraImageTypes.CamNight);

                                    GetDataForDayAndNightToolTip(siteID, 0, m_cameraImageTypesList, 0);
                                }
                                break;
                            case SiteMapEditor.ObjectIndex.VIDEO_VIEW:
                                siteMapToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Connection profile");
                                break;
                        }

                        // Every type except the group indicator and the connection profile gets a
                        // "Site name:" line, and only when the site ID resolves to a non-empty
                        // name.
                        if (m_componentType != SiteMapEditor.ObjectIndex.GLOBAL_INDICATOR)
                        {
                            if (m_componentType != SiteMapEditor.ObjectIndex.VIDEO_VIEW)
                            {
                                if (m_siteMapManager.ConvertSiteIDToSiteName(siteID.ToString()) != "")
                                {
                                    tempToolTips += LangTranslationLib.LangTranslator.Translate("Site name: ") + m_siteMapManager.ConvertSiteIDToSiteName(siteID.ToString());
                                }
                            }
                            else
                            {
                                if (m_currentXMLVideoViewObj.name != "")
                                {
                                    tempToolTips += LangTranslationLib.LangTranslator.Translate("Connection profile name: ") + m_currentXMLVideoViewObj.name;
                                }
                            }
                        }
                        else
                        {
                            // The list of site names is capped. With 12 sites and a cap of 10, the
                            // text lists the first 10 names and then adds "...(Only first 10 of
                            // the sites will be shown.)".
                            int maxShowNumOfSite = indicatorsTempSiteID.Length;
                            bool isNotFinishedShow = false;
                            if (indicatorsTempSiteID.Length > MAX_NUM_OF_SITE_TO_SHOW_IN_GROUP_INDICATOR_TIPS)
                            {
                                maxShowNumOfSite = MAX_NUM_OF_SITE_TO_SHOW_IN_GROUP_INDICATOR_TIPS;
                                isNotFinishedShow = true;
                            }

                            for (int i = 0; i < maxShowNumOfSite; i++)
                            {
                                tempToolTips += "\n- " + m_siteMapManager.ConvertSiteIDToSiteName(indicatorsTempSiteID[i].ToString());
                            }
                            if (isNotFinishedShow)
                            {
                                tempToolTips += "\n...(" + LangTranslationLib.LangTranslator.Translate("Only first") + " " + maxShowNumOfSite + " " + LangTranslationLib.LangTranslator.Translate("of the sites will be shown") + ".)";
                            }
                        }

                        // Only one of the two tooltips holds text at a time. When a preview image
                        // was flagged, the image tooltip gets the text and the plain one is
                        // emptied; otherwise the reverse. This keeps both from popping up
                        // together.
                        if (m_dayAndNightImageToolTip.IsDayImageNeeded || m_dayAndNightImageToolTip.IsNightImageNeeded)
                        {
                            siteMapToolTip.RemoveAll();
                            (m_dayAndNightImageToolTip as ToolTip).SetToolTip(SiteMapPictureBox, tempToolTips);
                        }
                        else
                        {
                            (m_dayAndNightImageToolTip as ToolTip).RemoveAll();
                            // The info icon is set only on the plain tooltip, just before its text
                            // is assigned.
                            siteMapToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                            siteMapToolTip.SetToolTip(SiteMapPictureBox, tempToolTips);
                        }
                    }
                }
                catch (Exception e1)
                {
                    // A failure while building the tooltip is logged and the move is still
                    // handled. The flag below is set anyway, so the same object is not retried
                    // until the pointer leaves it.
                    MelveTix.AsyncLogWriter.logCatch(this, e1);
                }

                m_isDrawingSiteMapToolTip = true;

                // The hand cursor marks objects that a click will act on. These six types always
                // get it. The types after them get it only when their camera or site is connected,
                // or when the object is active, which mirrors the conditions checked in
                // pictureBox_SiteMap_MouseUp.
                if (m_componentType == SiteMapEditor.ObjectIndex.GLOBAL_SENSOR
                    || m_componentType == SiteMapEditor.ObjectIndex.CAMERA
                    || m_componentType == SiteMapEditor.ObjectIndex.GO_TO
                    || m_componentType == SiteMapEditor.ObjectIndex.TRANSMITTER
                    || m_componentType == SiteMapEditor.ObjectIndex.GLOBAL_INDICATOR
                    || m_componentType == SiteMapEditor.ObjectIndex.VIDEO_VIEW)
                {
                    SiteMapPictureBox.Cursor = Cursors.Hand;
                }
                else if (m_componentType == SiteMapEditor.ObjectIndex.PRESET_POINT)
                {
                    if (CheckIsConnectedCamera(m_currentPresetObj.siteID, m_currentPresetObj.cameraID))
                    {
                        SiteMapPictureBox.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        SiteMapPictureBox.Cursor = Cursors.Default;
                    }
                }
                else if (m_componentType == SiteMapEditor.ObjectIndex.SWITCH)
                {
                    if (m_currentSwitchObj.active)
                    {
                        SiteMapPictureBox.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        SiteMapPictureBox.Cursor = Cursors.Default;
                    }
                }
                else if (m_componentType == SiteMapEditor.ObjectIndex.PA || m_componentType == SiteMapEditor.ObjectIndex.SPEAKER)
                {
                    if (m_currentAudioObj.active)
                    {
                        SiteMapPictureBox.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        SiteMapPictureBox.Cursor = Cursors.Default;
                    }
                }
                else if (m_componentType == SiteMapEditor.ObjectIndex.SENSOR || m_componentType == SiteMapEditor.ObjectIndex.MOTION)
                {
                    if (CheckIsConnectedSite(m_currentSensorObj.siteID))
                    {
                        SiteMapPictureBox.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        SiteMapPictureBox.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    SiteMapPictureBox.Cursor = Cursors.Default;
                }
            }
            else
            {
                // Leaving all objects hides and empties both tooltips and clears the flag, so the
                // next object hovered builds a fresh tooltip.
                siteMapToolTip.Hide(SiteMapPictureBox);
                (m_dayAndNightImageToolTip as ToolTip).Hide(SiteMapPictureBox);
                siteMapToolTip.RemoveAll();
                (m_dayAndNightImageToolTip as ToolTip).RemoveAll();
                m_isDrawingSiteMapToolTip = false;
            }

            // Moving within 10 pixels of the left edge, and no lower than the history panel's
            // height, opens the history panel.
            if(e.X <= 10 && e.Y < historyGroupBox.Height)
            {
                historyGroupBox.Visible = true;
            }
            // Unless m_showHistoryAlways is set, the panel closes once the pointer moves right of
            // or below its bounds. For example, with a 200-pixel-wide panel, X = 201 closes it.
            if (historyGroupBox.Visible && !m_showHistoryAlways)
            {
                if (e.X > historyGroupBox.Width || e.Y > historyGroupBox.Height)
                {
                    historyGroupBox.Visible = false;
                }
            }        
        }

        /// <summary>
        /// Acts only on a reply that carries exactly one site. An empty array or a reply with
        /// several sites is ignored.
        /// </summary>
        private void vvic_OnAllSiteReceivedEvent(object sender, GarraRex.Objects.SiteObj[] siteobj)
        {
            if (siteobj.Length == 1)
            {
                // The empty-string test comes first, so Convert.ToInt32 is never given an empty
                // ID. The map is shown only when its ID is positive and resolves to a known map
                // name.
                if (siteobj[0].siteMapID != string.Empty &&
                    Convert.ToInt32(siteobj[0].siteMapID) > 0 && 
                    ConvertMapIDToMapName(siteobj[0].siteMapID) != "")
                {
                    if (m_showMapConnected && m_isFunctionEnabled) { this.Visible = true; }
                    SetSiteMapID(siteobj[0].siteMapID);
                }
                else
                {
                    // When the site has no usable map, a visible viewer reloads the map it is
                    // showing (ID kept in Tag), or else the last map. With neither available it
                    // just re-enables the toolbar, which may have been disabled while waiting.
                    if (this.Visible)
                    {
                        // Convert.ToInt32 turns a null Tag into 0, so a viewer that has not yet
                        // shown a map falls through to the next test.
                        if (Convert.ToInt32(SiteMapPictureBox.Tag) > 0)
                        {
                            SetSiteMapID(SiteMapPictureBox.Tag.ToString());
                        }
                        else if (m_siteMapID > 0)
                        {
                            LoadLastSiteMap();                          
                        }                        
                        else { toolStrip_main.Enabled = true; }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a click on a map object into an action. Depending on the object and its connection
        /// state, it raises an event, asks the user to confirm clearing an alarm, or navigates. Any
        /// exception is logged rather than passed on.
        /// </summary>
        private void pictureBox_SiteMap_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (GetSelectObject(e))
                {
                    switch (m_componentType)
                    {
                        // Camera clicks are acted on only when the camera's site resolves to a
                        // name. A connected camera that is in m_triggeringVideoLoss offers to
                        // clear the alarm, which is raised for the whole site ID. Otherwise the
                        // camera button event is raised, whether or not the camera is connected.
                        case SiteMapEditor.ObjectIndex.CAMERA:

                            if (ConvertSiteIDToSiteName(m_currentCameraObj.siteID) != "")
                            {
                                if (CheckIsConnectedCamera(m_currentCameraObj.siteID, m_currentCameraObj.cameraID))
                                {
                                    if (m_triggeringVideoLoss.Contains(m_currentCameraObj))
                                    {
                                        if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to clear event?"), m_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            if (OnClearAlarmEvent != null)
                                            {
                                                OnClearAlarmEvent(this, m_currentCameraObj.siteID);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (OnCameraButtonClick != null)
                                        {
                                            OnCameraButtonClick(this, m_currentCameraObj.siteID, (short)m_currentCameraObj.cameraID);
                                        }
                                    }
                                }
                                else
                                {
                                    if (OnCameraButtonClick != null)
                                    {
                                        string tempSiteID = m_currentCameraObj.siteID.ToString().Trim();
                                        if (ConvertSiteIDToSiteName(m_currentCameraObj.siteID) != "")
                                        {
                                            // Left-pads the site ID with zeros to 8 characters, so
                                            // "123" becomes "00000123". The camera event below is
                                            // raised with the numeric siteID.
                                            for (int i = tempSiteID.Length; i < 8; i++)
                                            {
                                                tempSiteID = "0" + tempSiteID;
                                            }

                                            if (OnCameraButtonClick != null)
                                            {
                                                OnCameraButtonClick(this, m_currentCameraObj.siteID, (short)m_currentCameraObj.cameraID);
                                            }
                                        }
                                    }
                                }

                                // change the status of the changed preset point back
                                foreach (PresetPointObj presetTemp in m_presetObj)
                                {
                                    // Preset points whose imageID is 2 are reset to 0 after a
                                    // camera click.
                                    if (presetTemp.imageID == 2)
                                    {
                                        presetTemp.imageID = 0;
                                    }
                                }
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.SWITCH:

                            if (ConvertSiteIDToSiteName(m_currentSwitchObj.siteID) != "")
                            {
                                SwitchClick();
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.SENSOR:
                            // A sensor can be cleared only while its site is connected and the
                            // sensor is in the triggering list or has an imageID in the 30s or
                            // 60s. For example, 34 matches (34 % 10 + 30 = 34), but 44 does not (4
                            // + 30 = 34).
                            if (CheckIsConnectedSite(m_currentSensorObj.siteID) &&
                                (m_triggeringSensor.Contains(m_currentSensorObj) ||
                                m_currentSensorObj.imageID == (m_currentSensorObj.imageID % 10) + 30 ||
                                m_currentSensorObj.imageID == (m_currentSensorObj.imageID % 10) + 60))
                            {
                                if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to clear event?"), m_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    if (OnClearAlarmEvent != null)
                                    {
                                        OnClearAlarmEvent(this, m_currentSensorObj.siteID);
                                    }
                                }
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.PRESET_POINT:
                            PresetPoint_ClickEvent(m_currentPresetObj);
                            break;
                        case SiteMapEditor.ObjectIndex.GO_TO:
                            {
                                if (m_currentGoToObj.active)
                                {
                                    GoToObject_ClickEvent();
                                }
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.GLOBAL_SENSOR:
                            {
                                if (ConvertSiteIDToSiteName(m_currentGlobalS.siteID) != "")
                                {
                                    if (OnCameraButtonClick != null)
                                    {
                                        // Sensor ID 5 on a site indicator is handled as the site
                                        // check indicator. Clicking it offers to clear that site's
                                        // check event instead of connecting or clearing alarms.
                                        if (m_currentGlobalS.sensorID == 5)
                                        {
                                            if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to clear site check event?"), m_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                if (OnClearSiteCheckEvent != null)
                                                    OnClearSiteCheckEvent(this, m_currentGlobalS.siteID.ToString());
                                            }
                                        }
                                        else
                                        {
                                            // A site that is not connected gets a connect request
                                            // with its ID padded to 8 digits. A connected site
                                            // offers to clear its alarms, but only when it has
                                            // pending alarms or an imageID above 1.
                                            if (!CheckIsConnectedSite(m_currentGlobalS.siteID))
                                            {
                                                if (OnSiteConnectEvent != null)
                                                {
                                                    string tempSiteID = m_currentGlobalS.siteID.ToString().Trim();
                                                    if (ConvertSiteIDToSiteName(m_currentGlobalS.siteID) != "")
                                                    {
                                                        for (int i = tempSiteID.Length; i < 8; i++)
                                                        {
                                                            tempSiteID = "0" + tempSiteID;
                                                        }

                                                        OnSiteConnectEvent(this, tempSiteID);
                                                    }
                                                }

                                                // change the status of the changed preset point back
                                                foreach (PresetPointObj presetTemp in m_presetObj)
                                                {
                                                    if (presetTemp.imageID == 2)
                                                    {
                                                        presetTemp.imageID = 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The connected-site branch tests alarmList.Count
                                                // and imageID > 1. A site with no listed alarms and
                                                // an imageID of 0 or 1 does nothing on click.
                                                if (m_currentGlobalS.alarmList.Count > 0 || m_currentGlobalS.imageID > 1)
                                                {
                                                    if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to clear event?"), m_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        if (OnClearAlarmEvent != null)
                                                        {
                                                            OnClearAlarmEvent(this, m_currentGlobalS.siteID);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.SPEAKER:
                            {
                                if (ConvertSiteIDToSiteName(m_currentAudioObj.siteID) != "")
                                {
                                    OnAudioReception_Click();
                                }
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.PA:
                            {
                                if (ConvertSiteIDToSiteName(m_currentAudioObj.siteID) != "")
                                {
                                    OnPA_Click();
                                }
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.TRANSMITTER:
                            {
                                // Clicking a video server whose site is not connected raises a
                                // connect request with the site ID zero-padded to 8 digits. A
                                // connected site does nothing here.
                                if (!CheckIsConnectedSite(m_currentTransmitterLabelObj.siteID))
                                {
                                    string tempSiteID = m_currentTransmitterLabelObj.siteID.ToString();
                                    for (int i = tempSiteID.Length; i < 8; i++)
                                    {
                                        tempSiteID = "0" + tempSiteID;
                                    }

                                    if (OnSiteConnectEvent != null)
                                    {
                                        OnSiteConnectEvent(this, tempSiteID);
                                    }
                                }
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.GLOBAL_INDICATOR:
                            {
                                // The message box is shown only for sensor ID 5, because && stops
                                // at the first false test. Other group indicators skip straight to
                                // navigation.
                                if (m_currentGlobalIndicatorObj.sensorID == 5 && MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to clear all site check event?"), m_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    if (OnClearAllSiteCheckEvent != null)
                                        OnClearAllSiteCheckEvent(this);
                                }

                                // Whether or not the clear was confirmed, the click navigates to
                                // the map stored in the indicator's siteID field.
                                SetSiteMapID(m_currentGlobalIndicatorObj.siteID.ToString());
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.MOTION:
                            // Any value % 1 is 0, so the image test matches only imageID 3.
                            // Otherwise the motion object must be in m_triggeringMotion, and its
                            // site must be connected either way.
                            if (CheckIsConnectedSite(m_currentSensorObj.siteID) &&
                                (m_triggeringMotion.Contains(m_currentSensorObj) ||
                                m_currentSensorObj.imageID == (m_currentSensorObj.imageID % 1) + 3))
                            {
                                if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to clear event?"), m_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    if (OnClearAlarmEvent != null)
                                    {
                                        OnClearAlarmEvent(this, m_currentSensorObj.siteID);
                                    }
                                }
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.VIDEO_VIEW:
                            {
                                // The viewType enum is passed as an int along with the view ID to
                                // OnVideoViewClickEvent.
                                if (m_currentXMLVideoViewObj != null)
                                {
                                    if (OnVideoViewClickEvent != null)
                                    {
                                        OnVideoViewClickEvent(this, (int)m_currentXMLVideoViewObj.viewType, m_currentXMLVideoViewObj.viewID);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception e1)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e1);
            }
        }
    

        /// <summary>
        /// Draws the map off-screen and copies the result to the picture box in one Render call.
        /// The BufferedGraphics buffer is reused while the clip rectangle matches the one it was
        /// allocated for, and is reallocated when the rectangle changes.
        /// </summary>
        private void pictureBox_SiteMap_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The buffer is allocated for exactly this rectangle. A paint whose clip differs,
                // for example after a resize or a partial invalidation, cannot reuse it.
                Rectangle clipRect = e.ClipRectangle;
                BufferedGraphicsContext context = BufferedGraphicsManager.Current;

                // Same rectangle as last time: keep the existing buffer, allocating one only if
                // none exists yet, then clear, redraw and render.
                if (m_drawingRectInSiteMapPictureBox.X == clipRect.X &&
                    m_drawingRectInSiteMapPictureBox.Y == clipRect.Y &&
                    m_drawingRectInSiteMapPictureBox.Width == clipRect.Width &&
                    m_drawingRectInSiteMapPictureBox.Height == clipRect.Height)
                {
                    if (m_drawingRectBuffer == null)
                    {
                        // HighSpeed smoothing and pixel offset are set on each new buffer's
                        // Graphics, since a freshly allocated buffer does not keep the old
                        // settings.
                        m_drawingRectBuffer = context.Allocate(e.Graphics, e.ClipRectangle);
                        m_drawingRectBuffer.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                        m_drawingRectBuffer.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                    }

                    Graphics bufferGraph = m_drawingRectBuffer.Graphics;

                    bufferGraph.Clear(BackColor);

                    ReDraw(bufferGraph);

                    m_drawingRectBuffer.Render(e.Graphics);
                }
                else
                {
                    // A different rectangle needs a buffer sized to it. The old one is disposed
                    // first, so its graphics resources are released before the replacement is
                    // allocated.
                    if (m_drawingRectBuffer == null)
                    {
                        m_drawingRectBuffer = context.Allocate(e.Graphics, e.ClipRectangle);
                        m_drawingRectBuffer.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                        m_drawingRectBuffer.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                    }
                    else
                    {
                        m_drawingRectBuffer.Dispose();
                        m_drawingRectBuffer = null;

                        m_drawingRectBuffer = context.Allocate(e.Graphics, e.ClipRectangle);
                        m_drawingRectBuffer.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                        m_drawingRectBuffer.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                    }

                    Graphics bufferGraph = m_drawingRectBuffer.Graphics;

                    bufferGraph.Clear(BackColor);

                    ReDraw(bufferGraph);
                    m_drawingRectBuffer.Render(e.Graphics);
                    // The rectangle is recorded only after a successful render. If ReDraw throws,
                    // the next paint is treated as a new rectangle again.
                    m_drawingRectInSiteMapPictureBox = clipRect;
                }
            }
            catch (Exception e1)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e1);
            }
        }

        /// <summary>
        /// Switches the viewer to a map ID and starts fetching its image. Before the access list
        /// has arrived (m_accessableSiteMap is null), it only records the ID and returns. IDs are
        /// compared as integers, so "007" matches "7", and a non-numeric ID throws FormatException.
        /// </summary>
        private void SetSiteMapID(string mapID)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "siteMAP SetSiteMapID=" + mapID);
            if (m_accessableSiteMap == null)
            {
                m_siteMapID = Convert.ToInt32(mapID);
                return;
            }

            // When the user can access no maps at all, the viewer is hidden, although processing
            // continues below.
            if (m_siteMapObj.Count < 1)
            {
                this.Visible = false;
            }

            bool isSiteMapID = false;
            // The requested map must be among the maps the user may access. Otherwise it falls to
            // the else branch, which re-initialises the current display without loading anything
            // new.
            foreach (GarraRex.Objects.SiteMapObj siteMap in m_siteMapObj)
            {
              if (Convert.ToInt32(siteMap.mapID) == Convert.ToInt32(mapID))
                {
                    isSiteMapID = true;
                    break;
                }
            }

            if (isSiteMapID && m_isFunctionEnabled)
            {
                if (this.Visible == false)
                    this.Visible = true;

                // Tag still holds the map being left, so it is pushed to history before Tag is
                // overwritten below.
                if (Convert.ToInt32(SiteMapPictureBox.Tag) > 0)
                {
                    UpdateHistory(SiteMapPictureBox.Tag.ToString());
                }

                // ResetAll runs before the new image is requested, so objects from the old map are
                // not shown over the new one.
                this.ResetAll();
                
                // The picture handler is attached, the flag set and the timeout timer started
                // before GetSiteMapImage is called, so a fast reply still finds a listener and a
                // missing reply still times out.
                m_siteMapManager.m_ic.OnSiteMapPictureReceivedEvent += new IC.VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnFileEvent);
                m_isRequestingFileEvent = true;

                m_getDataTimeOutTimer.Start();
                m_siteMapManager.m_ic.GetSiteMapImage(mapID);

                // Tag now holds the new ID as an int. Later reads go through Convert.ToInt32 or
                // ToString, which accept either form.
                m_siteMapID = Convert.ToInt32(mapID);
                SiteMapPictureBox.Tag = m_siteMapID;
                // The toolbar stays disabled while the image request is pending.
                toolStrip_main.Enabled = false;
            }
            else
            {
                // A map that is not accessible, or a viewer whose function is disabled, only
                // refreshes the statuses and redraws the picture box.
                SetSiteMapComponentsInitilizeStatus();
                RefreshSiteMapPictureBox();         
            }
        }

        /// <summary>
        /// Brings every object on the current map to its starting state. Objects are dimmed and the
        /// trigger lists reset, then current statuses are queried and events buffered earlier are
        /// replayed. Alarm flashing is paused during the update and restarted in finally, even if a
        /// step throws.
        /// </summary>
        private void SetSiteMapComponentsInitilizeStatus()
        {
            Console.WriteLine("set initialize status");
            try
            {
                alarmFlashingTimer.Stop();
                SetComponentsDim();
                toolStrip_main.Enabled = true;
                ResetTriggeringList();

                //Get all device's initialize event status
                GetInitializeEventMatrix();
                // Each Get... call gathers the initial state for one kind of object: event matrix,
                // switches, arm and disarm state, audio controls, preset enable state and site
                // check.
                GetIniSwitchStatuForAllSite();
                GetIniArmDisArmStatusForAllSite();
                GetAudioControlStatus();
                SetPresetPointEnableDisable();
                GetInitializeSiteCheckStatus();

                // Status events that were buffered are replayed through
                // EventStatusChangedFromMainForm after the initial queries, with 0 passed as the
                // second argument. They are then cleared, so each is applied only once.
                foreach (BufferEventStatus bufferEventStatus in m_bufferEventStatus)
                {
                    EventStatusChangedFromMainForm(bufferEventStatus.siteID, 0, bufferEventStatus.sourceID, bufferEventStatus.eventType, bufferEventStatus.eventMatrix);
                }
                m_bufferEventStatus.Clear();
            }
            catch (Exception e1)
            {
                MelveTix.AsyncLogWriter.logError(this, e1.ToString());
            }
            finally
            {
                alarmFlashingTimer.Start();
            }
        }

        /// <summary>
        /// Receives the full map list. It keeps only maps whose ID appears in the user's access
        /// list, then loads a map according to the pending request type.
        /// </summary>
        private void m_siteMapManager_OnSiteMapReceivedEvent(object sender, GarraRex.Objects.SiteMapObj[] db)
        {
            // The handler detaches itself, so each subscription handles exactly one reply.
            m_siteMapManager.OnSiteMapReceivedEvent -= new SiteMapManager.SiteMapReceivedEvent(m_siteMapManager_OnSiteMapReceivedEvent);

            // No access list means the access-control data has not been processed yet. The list is
            // left unchanged and no map is loaded.
            if (m_accessableSiteMap == null)
            {
                return;
            }

            // m_siteMapObj is rebuilt from scratch each time, so maps the user can no longer
            // access drop out.
            m_siteMapObj.Clear();
           
            foreach (GarraRex.Objects.SiteMapObj obj in db)
            {
                foreach(string accessibleMapID in m_accessableSiteMap)
                {
                 // Accessible IDs are compared as integers, so "07" matches "7". The break stops a
                 // map listed twice in the access list from being added twice.
                 if (Convert.ToInt32(accessibleMapID) == Convert.ToInt32(obj.mapID))
                 {
                     // dataFileName and pictureFileName are overwritten with the site name and the
                     // connection profile name, and these names are what the viewer displays for
                     // each map.
                     obj.dataFileName = ConvertSiteIDToSiteName(Convert.ToInt32(obj.siteID));
                     obj.pictureFileName = m_siteMapManager.ConvertVideoViewIDToName(obj.videoViewType, obj.videoViewID);
                     m_siteMapObj.Add(obj);
                     break;
                   }

                }
            }

            // A visible history panel is refreshed by calling its VisibleChanged handler directly,
            // so its entries reflect the new map list.
            if (historyGroupBox.Visible)
            {
                groupBox_history_VisibleChanged(this, null);
            }

            LoadSiteMapAccordingToRequestType();
        }

        /// <summary>
        /// Starts loading maps. If nothing is cached or the viewer is hidden, it refreshes the
        /// manager and requests the access-control list. Otherwise it loads from the maps already
        /// held. The toolbar is disabled first in both cases.
        /// </summary>
        private void GetDataFromDatabase()
        {
            toolStrip_main.Enabled = false;

            // A hidden viewer always refetches, even when maps are cached, so a viewer that is
            // reopened does not show a stale list.
            if (m_siteMapObj.Count < 1 || this.Visible == false)
            {
                m_siteMapManager.Refresh();

                m_siteMapManager.m_ic.OnSiteMapAccessCtrlReceivedEvent += new IC.VVInfoClient.SiteMapAccessCtrlReceivedEvent(m_ic_OnSiteMapAccessCtrlReceivedEvent);
                // Setting the access list to null before the request makes SetSiteMapID and the
                // map-list handler wait until the new access data has arrived.
                m_accessableSiteMap = null;
                // just only to load site map user access control ctrl
                m_siteMapManager.m_ic.GetSiteMapAccessCtrlByGroupID();
            }
            else
            {
                // With maps cached and the viewer visible, no server round trip is needed.
                LoadSiteMapAccordingToRequestType();
            }
        }

        /// <summary>
        /// Chooses which map to show based on m_requestSiteMapType and m_requestAssociatedID. Any
        /// exception is logged.
        /// </summary>
        private void LoadSiteMapAccordingToRequestType()
        {
            try
            {
                switch (m_requestSiteMapType)
                {
                    // Looks up the map attached to a site. An ID of 0 or less does nothing. When
                    // no map is found, a visible viewer falls back to its current map, then to the
                    // last map, and otherwise just re-enables the toolbar.
                    case RequestSiteMapType.ASSOCIATED_SITE_MAP:
                        {
                            if (m_requestAssociatedID > 0)
                            {
                                string mapID = GetSiteMapIDByAssociatedSiteID(m_requestAssociatedID.ToString());

                                if (mapID != null)
                                {
                                    if (m_showMapConnected && m_isFunctionEnabled) { this.Visible = true; }
                                    this.SetSiteMapID(mapID);
                                }
                                else
                                {
                                    // A hidden viewer stays hidden and untouched when the
                                    // requested site has no map.
                                    if (this.Visible == true)
                                    {
                                        if (Convert.ToInt32(SiteMapPictureBox.Tag) > 0)
                                        {
                                            SetSiteMapID(SiteMapPictureBox.Tag.ToString());
                                        }
                                        else if (m_siteMapID > 0)
                                        {
                                            LoadLastSiteMap();
                                        }
                                        else
                                            toolStrip_main.Enabled = true;
                                    }
                                }
                            }
                        }
                        break;
                    // Works like the site case but looks up the map by connection profile ID. When
                    // no map is found it first calls ShowSiteMapViewerByDefaultMap, then applies
                    // the same fallbacks.
                    case RequestSiteMapType.ASSOCITATD_VIDEOVIEW_MAP:
                        {
                            if (m_requestAssociatedID > 0)
                            {
                                string mapID = GetSiteMapIDByAssociatedVideoViewID(m_requestAssociatedID.ToString());

                                if (mapID != null)
                                {
                                    if (m_showMapConnected && m_isFunctionEnabled) { this.Visible = true; }
                                    SetSiteMapID(mapID);
                                }
                                else
                                {
                                    ShowSiteMapViewerByDefaultMap();

                                    if (this.Visible == true)
                                    {
                                        if (Convert.ToInt32(SiteMapPictureBox.Tag) > 0)
                                        {
                                            SetSiteMapID(SiteMapPictureBox.Tag.ToString());
                                        }
                                        else if (m_siteMapID > 0)
                                        {
                                            LoadLastSiteMap();
                                        }
                                        else
                                            toolStrip_main.Enabled = true;
                                    }
                                }
                            }
                        }
                        break;
                    // Runs the same code as pressing the default map button.
                    case RequestSiteMapType.DEFAULT_MAP:
                        {
                            this.button_defaultMap_Click(this, null);
                        }
                        break;
                    case RequestSiteMapType.NONE:
                        {
                            // With no map chosen yet, the viewer is shown empty with an enabled
                            // toolbar, ready for the user to pick a map.
                            if (m_siteMapID < 1)
                            {
                                toolStrip_main.Enabled = true;
                                this.Visible = true;
                            }
                            else
                            {
                                // A null Tag means nothing has been displayed since the ID was
                                // set, so the last map is loaded. Otherwise the current ID is
                                // loaded again through SetSiteMapID.
                                if (SiteMapPictureBox.Tag == null)
                                {
                                    LoadLastSiteMap();
                                }
                                else
                                {
                                    SetSiteMapID(m_siteMapID.ToString());
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception e1)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e1);
            }
        }
    }
}
