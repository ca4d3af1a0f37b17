/*
 * Opens the property dialog for the selected site-map element and writes the dialog's result back
 * into the editor's element collections. ShowRightClickMenu picks a dialog by m_componentType,
 * fills it from the current element and the shared site lists, stores it in a field, subscribes
 * handlers and shows it modally. While the dialog is open, propertyForm_OnSiteNameChangeEvent
 * refreshes its site short form and ID list. On close, a per-type handler either removes the
 * element or copies the edited fields onto it, calls the camera, sensor, switch or motion index
 * helpers where IDs moved, then calls PropertiesFormClosed and unsubscribes. A camera tool-strip
 * handler builds the type buttons used to place a new camera.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ProjectGlobal;
using VV.SiteMapCtrl;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// Site Map
    /// </summary>
    public partial class SiteMapEditor : Form
    {
        /// <summary>
        /// Expects an element to be selected already. m_componentType, not the index argument,
        /// chooses the branch, and the matching m_current... field must already point at that
        /// element. Each branch builds or reuses a dialog and stores it in a field so the site-name
        /// and close handlers can reach it. It then places the dialog near the mouse and blocks in
        /// ShowDialog. The close handlers subscribed here are the ones that apply the result.
        /// </summary>
        private void ShowRightClickMenu(object sender, ObjectIndex index)
        {
            // Any exception thrown while a dialog is built or shown is passed to
            // AsyncLogWriter.logCatch and is not rethrown.
            try
            {
                switch (m_componentType)
                {
                    case ObjectIndex.CAMERA:
                        {
                            // The using block disposes the dialog once ShowDialog returns.
                            // m_camPropertyForm keeps the same reference, and
                            // propertyForm_OnSiteNameChangeEvent and the camera close handler work
                            // through that field.
                            using (cameraProperties cameraPropertyForm = new cameraProperties(m_siteMapManager))
                            {

                                m_camPropertyForm = cameraPropertyForm;
                                cameraPropertyForm.SetSiteNameList(m_siteNameList, m_siteIDList);
                                // The ID choices come from GetCamIndexArrayList for the camera's
                                // current site, with the camera's own cameraID passed as the
                                // selected value.
                                cameraPropertyForm.SetIDList(GetCamIndexArrayList(m_currentCameraObj.siteID), m_currentCameraObj.cameraID);
                                cameraPropertyForm.SetCameraObj(m_currentCameraObj);
                                // Both subscriptions must exist before ShowDialog blocks.
                                // propertyForm_OnCameraPropertyCloseEvent removes both of them
                                // again.
                                cameraPropertyForm.OnSiteNameChangeEvent += new cameraProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
                                cameraPropertyForm.OnCameraPropertyCloseEvent += new cameraProperties.CameraPropertyCloseEvent(propertyForm_OnCameraPropertyCloseEvent);
                                // CalculatePropertiesFormPosition receives the mouse position in
                                // screen coordinates together with the dialog's own width and
                                // height. Every branch places its dialog this way.
                                cameraPropertyForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, cameraPropertyForm.Width, cameraPropertyForm.Height);
                                cameraPropertyForm.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.SENSOR:
                        {
                            using (SensorProperties sensorPropertyForm = new SensorProperties())
                            {

                                m_sensorPropertyForm = sensorPropertyForm;
                                sensorPropertyForm.SetSiteNameList(m_siteNameList, m_siteIDList);
                                // Only sensors whose specialType is NONE hold a slot in the
                                // per-site sensor ID list. A special sensor gets the same list,
                                // but with -1 instead of its sensorID, which is the same value the
                                // site-change handler passes.
                                if (m_currentSensorObj.specialType == SensorObj.SpecialType.NONE)
                                {
                                    sensorPropertyForm.SetIDList(GetSensorIndexArrayList(m_currentSensorObj.siteID), m_currentSensorObj.sensorID);
                                }
                                else
                                {
                                    sensorPropertyForm.SetIDList(GetSensorIndexArrayList(m_currentSensorObj.siteID), -1);
                                }
                                sensorPropertyForm.SetSensorObj(m_currentSensorObj);
                                sensorPropertyForm.OnSiteNameChangeEvent += new SensorProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
                                // The delegate type selects the SensorObj overload of
                                // propertyForm_OnPropertyFormCloseEvent. The MOTION branch binds
                                // the same overload, which then tells sensors and motions apart by
                                // m_componentType.
                                sensorPropertyForm.OnPropertyFormCloseEvent += new SensorProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
                                sensorPropertyForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, sensorPropertyForm.Width, sensorPropertyForm.Height);
                                sensorPropertyForm.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.SWITCH:
                        {
                            using (SwitchProperties switchPropertyForm = new SwitchProperties())
                            {

                                m_switchPropertyForm = switchPropertyForm;
                                switchPropertyForm.SetSiteNameList(m_siteNameList, m_siteIDList);
                                // SetIDLIst keeps its spelling on SwitchProperties. The choices
                                // are the switch IDs for the switch's site, with its own switchID
                                // selected.
                                switchPropertyForm.SetIDLIst(GetSwitchIndexArrayList(m_currentSwitchObj.siteID), m_currentSwitchObj.switchID);
                                switchPropertyForm.SetSwitchObj(m_currentSwitchObj);
                                switchPropertyForm.OnSiteNameChangeEvent += new SwitchProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
                                switchPropertyForm.OnPropertyFormCloseEvent += new SwitchProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
                                switchPropertyForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, switchPropertyForm.Width, switchPropertyForm.Height);
                                switchPropertyForm.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.LINE:
                        {
                            using (LineProperties linePropertiesForm = new LineProperties())
                            {

                                m_linePropertiesForm = linePropertiesForm;
                                // LINE and RECT share LineProperties. The last argument is true
                                // for a line and false for a rectangle, and each branch subscribes
                                // only its own delete event: OnLineDeleteEvent here,
                                // OnRectangeDeleteEvent for rectangles.
                                linePropertiesForm.SetLineObj(m_currentLine.Width, m_currentLine.color, m_currentLine.style, true);
                                linePropertiesForm.OnLineDeleteEvent += new LineProperties.LineDeleteEvent(m_linePropertiesForm_OnLineDeleteEvent);
                                linePropertiesForm.OnLinePropertiesFormCloseEvent += new LineProperties.LinePropertiesFormCloseEvent(m_linePropertiesForm_OnLinePropertiesFormCloseEvent);
                                linePropertiesForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, m_linePropertiesForm.Width, m_linePropertiesForm.Height);
                                linePropertiesForm.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.RECT:
                        {
                            using (LineProperties linePropertiesForm = new LineProperties())
                            {

                                m_linePropertiesForm = linePropertiesForm;
                                linePropertiesForm.SetLineObj(m_currentRect.Width, m_currentRect.color, m_currentRect.style, false);
                                linePropertiesForm.OnRectangeDeleteEvent += new LineProperties.RectangeDeleteEvent(m_linePropertiesForm_OnRectangeDeleteEvent);
                                linePropertiesForm.OnLinePropertiesFormCloseEvent += new LineProperties.LinePropertiesFormCloseEvent(m_linePropertiesForm_OnLinePropertiesFormCloseEvent);
                                linePropertiesForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, m_linePropertiesForm.Width, m_linePropertiesForm.Height);
                                linePropertiesForm.ShowDialog();
                            }
                        }
                        break;
                    // PA and SPEAKER both edit m_currentAudioObj through one AudioProperties
                    // dialog. Their close event binds the AudioObj overload of
                    // propertyForm_OnPropertyFormCloseEvent.
                    case ObjectIndex.PA:
                    case ObjectIndex.SPEAKER:
                        {
                            using (AudioProperties audioProperties = new AudioProperties())
                            {

                                m_audioPropertyform = audioProperties;
                                audioProperties.SetSiteNameList(m_siteNameList, m_siteIDList);
                                audioProperties.SetAudioObj(m_currentAudioObj);

                                audioProperties.OnSiteNameChangeEvent += new AudioProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
                                audioProperties.OnPropertyFormCloseEvent += new AudioProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
                                audioProperties.Location = CalculatePropertiesFormPosition(Control.MousePosition, audioProperties.Width, audioProperties.Height);
                                audioProperties.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.TEXT:
                        {
                            using (TextProperties textProperties = new TextProperties())
                            {

                                m_textPropertiesForm = textProperties;
                                // The TEXT branch calls through m_textPropertiesForm right after
                                // assigning it, so the field and the local refer to the same
                                // dialog that the using block disposes.
                                m_textPropertiesForm.SetTextObj(m_currentText, false);
                                m_textPropertiesForm.OnTextDeleteEvent += new TextProperties.TextDeleteEvent(m_textPropertiesForm_OnTextDeleteEvent);
                                m_textPropertiesForm.OnTextPropertiesFormCloseEvent += new TextProperties.TextPropertiesFormCloseEvent(m_textPropertiesForm_OnTextPropertiesFormCloseEvent);
                                m_textPropertiesForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, m_textPropertiesForm.Width, m_textPropertiesForm.Height);
                                m_textPropertiesForm.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.GO_TO:
                        {
                            using (LinkProperties linkProperties = new LinkProperties())
                            {

                                m_linkPropertyForm = linkProperties;
                                // The GO_TO dialog receives m_SiteMapArray. Its close handler, the
                                // GoToObj overload, copies linkTo back onto m_currentGoToObj.
                                linkProperties.SetSiteMapLinkList(m_SiteMapArray);
                                linkProperties.SetGoToObj(m_currentGoToObj);

                                linkProperties.OnPropertyFormCloseEvent += new LinkProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
                                linkProperties.Location = CalculatePropertiesFormPosition(Control.MousePosition, linkProperties.Width, linkProperties.Height);
                                linkProperties.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.GLOBAL_SENSOR:
                        {
                            using (GlobalSensorProperties globalSensorForm = new GlobalSensorProperties())
                            {

                                m_globalSPropertyForm = globalSensorForm;
                                globalSensorForm.SetSiteNameList(m_siteNameList, m_siteIDList);
                                globalSensorForm.SetGlobalSensorObj(m_currentGlobalS);

                                globalSensorForm.OnSiteNameChangeEvent += new GlobalSensorProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
                                // Global sensors close through
                                // propertyForm_OnGlobalSPropertyFormCloseEvent instead of the
                                // SensorObj overload. This means they never reach the sensor and
                                // motion ID bookkeeping.
                                globalSensorForm.OnPropertyFormCloseEvent += new GlobalSensorProperties.PropertyFormCloseEvent(propertyForm_OnGlobalSPropertyFormCloseEvent);
                                globalSensorForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, globalSensorForm.Width, globalSensorForm.Height);
                                globalSensorForm.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.PRESET_POINT:
                        {
                            using (PresetPointProperties presetPointProperties = new PresetPointProperties())
                            {

                                m_presetPropertyForm = presetPointProperties;
                                // The preset dialog receives the whole camera list m_cameraObj.
                                // The PresetPointObj close overload copies cameraName and cameraID
                                // back, and no site-name handler is subscribed for presets.
                                presetPointProperties.SetCamObjArrayList(m_cameraObj);
                                presetPointProperties.SetSiteNameList(m_siteNameList, m_siteIDList);
                                presetPointProperties.SetPresetPointObj(m_currentPresetP);
                                presetPointProperties.OnPropertyFormCloseEvent += new PresetPointProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
                                presetPointProperties.Location = CalculatePropertiesFormPosition(Control.MousePosition, presetPointProperties.Width, presetPointProperties.Height);
                                presetPointProperties.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.TRANSMITTER:
                        {
                            using (TransmitterLabelProperties transmitterLabelProperties = new TransmitterLabelProperties())
                            {
                                m_txLabelPropertiesForm = transmitterLabelProperties;
                                transmitterLabelProperties.SetSiteNameList(m_siteNameList, m_siteIDList);
                                transmitterLabelProperties.SetTXLabelObj(m_currentTransmitterObj);
                                transmitterLabelProperties.OnTXLabelPropertyCloseEvent += new TransmitterLabelProperties.TXLabelPropertyCloseEvent(propertyForm_OnTXLabelPropertyCloseEvent);
                                transmitterLabelProperties.Location = CalculatePropertiesFormPosition(Control.MousePosition, transmitterLabelProperties.Width, transmitterLabelProperties.Height);
                                transmitterLabelProperties.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.GLOBAL_INDICATOR:
                        {
                            // Unlike the other branches, this one reuses the existing
                            // m_globalIndicatorPropertiesForm field. It neither creates nor
                            // disposes the form, so the same instance is shown on every opening.
                            m_globalIndicatorPropertiesForm.SetSiteNameList(m_siteNameList, m_siteIDList);
                            m_globalIndicatorPropertiesForm.SetSiteMapLinkList(m_SiteMapArray);
                            m_globalIndicatorPropertiesForm.SetGlobalIndicatorObj(m_currentGlobalIndicatorObj);
                            // Each opening adds this subscription, and the indicator close handler
                            // removes it again. The removal works because delegate equality
                            // compares target and method, so a newly built delegate for the same
                            // method matches this one.
                            m_globalIndicatorPropertiesForm.OngIndicatorPropertyCloseEvent += new GlobalIndicatorProperties.gIndicatorPropertyCloseEvent(m_globalIndicatorPropertiesForm_OngIndicatorPropertyCloseEvent);
                            m_globalIndicatorPropertiesForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, m_globalIndicatorPropertiesForm.Width, m_globalIndicatorPropertiesForm.Height);

                            m_globalIndicatorPropertiesForm.ShowDialog();
                        }
                        break;
                    case ObjectIndex.MOTION:
                        {
                            using (SensorProperties sensorPropertyForm = new SensorProperties())
                            {

                                m_sensorPropertyForm = sensorPropertyForm;
                                // MOTION reuses SensorProperties, switched over with
                                // SetMotionProperties(true), and fills it with motion IDs from
                                // GetMotionIndexArrayList and with m_currentMotionObj. Its close
                                // event lands in the same SensorObj overload as SENSOR.
                                sensorPropertyForm.SetMotionProperties(true);
                                sensorPropertyForm.SetSiteNameList(m_siteNameList, m_siteIDList);
                                sensorPropertyForm.SetIDList(GetMotionIndexArrayList(m_currentMotionObj.siteID), m_currentMotionObj.sensorID);
                                sensorPropertyForm.SetSensorObj(m_currentMotionObj);
                                sensorPropertyForm.OnSiteNameChangeEvent += new SensorProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
                                sensorPropertyForm.OnPropertyFormCloseEvent += new SensorProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
                                sensorPropertyForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, sensorPropertyForm.Width, sensorPropertyForm.Height);
                                sensorPropertyForm.ShowDialog();
                            }
                        }
                        break;
                    case ObjectIndex.VIDEO_VIEW:
                        {
                            // The video-view dialog is built with m_siteMapManager and both image
                            // lists, and it has no site-name subscription.
                            using (XMLVideoViewProperties videoViewModifyForm = new XMLVideoViewProperties(m_siteMapManager, m_videoViewImageList, m_bigVideoViewImageList))
                            {

                                m_videoViewPropertiesForm = videoViewModifyForm;
                                videoViewModifyForm.SetVideoViewObj(m_currentXMLVideoViewObj);
                                videoViewModifyForm.OnVideoViewPropertyCloseEvent += new XMLVideoViewProperties.VideoViewPropertyCloseEvent(propertiesform_OnVideoViewPropertyCloseEvent);
                                videoViewModifyForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, videoViewModifyForm.Width, videoViewModifyForm.Height);
                                videoViewModifyForm.ShowDialog();
                            }
                        }
                        break;
                    default:
                        // Other types open no dialog, so no close handler will call
                        // PropertiesFormClosed. m_isRightClick is cleared here instead, and
                        // m_componentType is left unchanged.
                        m_isRightClick = false;
                        break;
                }
            }
            catch (Exception ee)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ee);
            }
        }

        /// <summary>
        /// On delete, the current view leaves m_xmlVideoViewObj and m_componentCount drops by one.
        /// Otherwise the same instance is taken out of the collection, given the edited name,
        /// image, short form, reference flag, size and view ID from vv, and added back.
        /// </summary>
        private void propertiesform_OnVideoViewPropertyCloseEvent(object sender, EventArgs e, bool delete, XMLVideoViewObj vv)
        {

            if (delete)
            {
                m_xmlVideoViewObj.Remove(m_currentXMLVideoViewObj);
                m_componentCount--;
            }
            else
            {
                m_xmlVideoViewObj.Remove(m_currentXMLVideoViewObj);
                m_currentXMLVideoViewObj.name = vv.name;
                m_currentXMLVideoViewObj.imageID = vv.imageID;
                m_currentXMLVideoViewObj.shortForm = vv.shortForm;
                m_currentXMLVideoViewObj.showReference = vv.showReference;
                m_currentXMLVideoViewObj.size = vv.size;
                m_currentXMLVideoViewObj.viewID = vv.viewID;
                m_xmlVideoViewObj.Add(m_currentXMLVideoViewObj);

            }

            // The unsubscribe comes after PropertiesFormClosed and goes through
            // m_videoViewPropertiesForm. That field still holds the dialog that raised the event.
            PropertiesFormClosed();
            m_videoViewPropertiesForm.OnVideoViewPropertyCloseEvent -= new VV.SiteMapCtrl.XMLVideoViewProperties.VideoViewPropertyCloseEvent(propertiesform_OnVideoViewPropertyCloseEvent);
        }



        /*
         * Global Indicator
         */

        private void m_globalIndicatorPropertiesForm_OngIndicatorPropertyCloseEvent(object sender, bool delete, SensorObj modifygIndicator)
        {
            // On delete, the indicator leaves m_globalIndicatorObj and the count drops. On edit,
            // the object is taken out, updated and added back, as in the video-view handler.
            if (delete)
            {
                m_globalIndicatorObj.Remove(m_currentGlobalIndicatorObj);
                m_componentCount--;
            }
            else
            {
                m_globalIndicatorObj.Remove(m_currentGlobalIndicatorObj);
                m_currentGlobalIndicatorObj.name = modifygIndicator.name;
                m_currentGlobalIndicatorObj.active = modifygIndicator.active;
                m_currentGlobalIndicatorObj.size = modifygIndicator.size;
                m_currentGlobalIndicatorObj.imageID = modifygIndicator.imageID;
                m_currentGlobalIndicatorObj.showReference = modifygIndicator.showReference;
                m_currentGlobalIndicatorObj.siteID = modifygIndicator.siteID;
                Console.WriteLine("update site map id {0}", modifygIndicator.siteID);
                // The lists are compared by reference. If the dialog returned the very list the
                // object already holds, Clear would empty both, so copying happens only for
                // different instances. Example: current [1, 2] and edited [3] leave the current
                // list as [3], and the count 1 is written to the console.
                if (modifygIndicator.alarmList != m_currentGlobalIndicatorObj.alarmList)
                {
                    m_currentGlobalIndicatorObj.alarmList.Clear();

                    foreach (int a in modifygIndicator.alarmList)
                    {
                        m_currentGlobalIndicatorObj.alarmList.Add(a);
                    }
                }
                Console.WriteLine("update alarm list {0}", m_currentGlobalIndicatorObj.alarmList.Count);
                m_currentGlobalIndicatorObj.showReference = modifygIndicator.showReference;
                m_globalIndicatorObj.Add(m_currentGlobalIndicatorObj);

            }
            PropertiesFormClosed();
            m_globalIndicatorPropertiesForm.OngIndicatorPropertyCloseEvent -= new GlobalIndicatorProperties.gIndicatorPropertyCloseEvent(m_globalIndicatorPropertiesForm_OngIndicatorPropertyCloseEvent);
        }



        /// <summary>
        /// Transmitter Label
        /// </summary>
        private void propertyForm_OnTXLabelPropertyCloseEvent(object sender, EventArgs e, bool delete, SensorObj modifyTXLabel)
        {
            // Transmitter labels are edited in place. On delete, the object leaves
            // m_transmitterObj and the count drops. Otherwise name, active flag, size, image,
            // site, site short form and reference flag are copied from modifyTXLabel, and no ID
            // list is touched.
            if (delete)
            {
                m_transmitterObj.Remove(m_currentTransmitterObj);
                m_componentCount--;
            }
            else
            {
                m_currentTransmitterObj.name = modifyTXLabel.name;
                m_currentTransmitterObj.active = modifyTXLabel.active;
                m_currentTransmitterObj.size = modifyTXLabel.size;
                m_currentTransmitterObj.imageID = modifyTXLabel.imageID;
                m_currentTransmitterObj.siteID = modifyTXLabel.siteID;
                m_currentTransmitterObj.siteShortFont = modifyTXLabel.siteShortFont;
                m_currentTransmitterObj.showReference = modifyTXLabel.showReference;
            }
            PropertiesFormClosed();
            m_txLabelPropertiesForm.OnTXLabelPropertyCloseEvent -= new TransmitterLabelProperties.TXLabelPropertyCloseEvent(propertyForm_OnTXLabelPropertyCloseEvent);

        }


        /// <summary>
        /// Preset point
        /// </summary>
        private void propertyForm_OnPropertyFormCloseEvent(object sender, EventArgs e, bool delete, PresetPointObj modifyPreset)
        {
            // The PresetPointObj overload is chosen by the delegate type subscribed in the
            // PRESET_POINT branch. Edits are copied in place, including the preset's own id and
            // its camera name and ID, with no index helper calls.
            if (delete)
            {
                m_presetObj.Remove(m_currentPresetP);
                m_componentCount--;
            }
            else
            {
                m_currentPresetP.name = modifyPreset.name;
                m_currentPresetP.active = modifyPreset.active;
                m_currentPresetP.cameraName = modifyPreset.cameraName;
                m_currentPresetP.size = modifyPreset.size;
                m_currentPresetP.id = modifyPreset.id;
                m_currentPresetP.imageID = modifyPreset.imageID;
                m_currentPresetP.siteID = modifyPreset.siteID;
                m_currentPresetP.cameraID = modifyPreset.cameraID;
                m_currentPresetP.showReference = modifyPreset.showReference;
            }
            PropertiesFormClosed();
            m_presetPropertyForm.OnPropertyFormCloseEvent -= new PresetPointProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
        }


        /// <summary>
        /// Go to filed
        /// </summary>

        private void propertyForm_OnPropertyFormCloseEvent(object sender, EventArgs e, bool delete, GoToObj modifyGoTo)
        {
            // The GoToObj overload edits m_currentGoToObj in place or removes it from m_goToObj.
            // The link target travels in linkTo.
            if (delete)
            {
                m_goToObj.Remove(m_currentGoToObj);
                m_componentCount--;
            }
            else
            {
                m_currentGoToObj.name = modifyGoTo.name;
                m_currentGoToObj.siteID = modifyGoTo.siteID;
                m_currentGoToObj.siteShortFont = modifyGoTo.siteShortFont;
                m_currentGoToObj.imageID = modifyGoTo.imageID;
                m_currentGoToObj.linkTo = modifyGoTo.linkTo;
                m_currentGoToObj.active = modifyGoTo.active;
                m_currentGoToObj.size = modifyGoTo.size;
                m_currentGoToObj.showReference = modifyGoTo.showReference;
            }
            PropertiesFormClosed();
            m_linkPropertyForm.OnPropertyFormCloseEvent -= new LinkProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
        }


        /// <summary>
        /// Audio 
        /// </summary>

        private void propertyForm_OnPropertyFormCloseEvent(object sender, EventArgs e, bool delete, AudioObj ModifyAudio)
        {
            // The AudioObj overload serves both PA and SPEAKER. It copies channel and the
            // showReferece flag, under that spelling, along with the common fields.
            if (delete)
            {
                m_audioObj.Remove(m_currentAudioObj);
                m_componentCount--;
            }
            else
            {
                m_currentAudioObj.size = ModifyAudio.size;
                m_currentAudioObj.name = ModifyAudio.name;
                m_currentAudioObj.siteID = ModifyAudio.siteID;
                m_currentAudioObj.siteShortFont = ModifyAudio.siteShortFont;
                m_currentAudioObj.channel = ModifyAudio.channel;
                m_currentAudioObj.active = ModifyAudio.active;
                m_currentAudioObj.imageID = ModifyAudio.imageID;
                m_currentAudioObj.showReferece = ModifyAudio.showReferece;

            }
            PropertiesFormClosed();
            m_audioPropertyform.OnSiteNameChangeEvent -= new AudioProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
            m_audioPropertyform.OnPropertyFormCloseEvent -= new AudioProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
        }
        /// <summary>
        ///  Global Sensor
        /// </summary>
        private void propertyForm_OnGlobalSPropertyFormCloseEvent(object sender, EventArgs e, bool delete, SensorObj modifySensor)
        {
            // A global sensor is removed from m_globalSensorObj or edited in place. Only display
            // and site fields are copied; there is no sensor ID and no index helper call.
            if (delete)
            {
                m_globalSensorObj.Remove(m_currentGlobalS);
                m_componentCount--;
            }
            else
            {
                m_currentGlobalS.name = modifySensor.name;
                m_currentGlobalS.size = modifySensor.size;
                m_currentGlobalS.siteID = modifySensor.siteID;
                m_currentGlobalS.siteShortFont = modifySensor.siteShortFont;
                m_currentGlobalS.active = modifySensor.active;
                m_currentGlobalS.imageID = modifySensor.imageID;
                m_currentGlobalS.showReference = modifySensor.showReference;
            }
            PropertiesFormClosed();
            m_globalSPropertyForm.OnSiteNameChangeEvent -= new GlobalSensorProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
            m_globalSPropertyForm.OnPropertyFormCloseEvent -= new GlobalSensorProperties.PropertyFormCloseEvent(propertyForm_OnGlobalSPropertyFormCloseEvent);
        }

        /// <summary>
        ///  Sensor
        /// </summary>
        private void propertyForm_OnPropertyFormCloseEvent(object sender, EventArgs e, bool delete, SensorObj modifySensor)
        {
            // m_componentType still reads SENSOR or MOTION here because PropertiesFormClosed,
            // which resets it to NONE, runs only after this branch. Calling it earlier would send
            // sensor results into the motion branch below.
            if (m_componentType == ObjectIndex.SENSOR)
            {
                if (delete)
                {
                    // Only a NONE sensor held an ID, so only its siteID and sensorID pair goes to
                    // AddSensorIndex. The removed object's fields are still readable after Remove.
                    m_sensorObj.Remove(m_currentSensorObj);
                    m_componentCount--;
                    if (m_currentSensorObj.specialType == SensorObj.SpecialType.NONE)
                    {
                        AddSensorIndex(m_currentSensorObj.siteID, m_currentSensorObj.sensorID);
                    }
                }
                else
                {

                    // The cases follow whether the old and new specialType are NONE. NONE to NONE
                    // with a changed site or ID swaps pairs; NONE to special only hands back the
                    // old pair; special to NONE only takes out the new pair; special to special
                    // touches nothing. Example: a NONE sensor at site 2, ID 5 moved to site 3, ID
                    // 1 calls DeleteSensorIndex(3, 1) and then AddSensorIndex(2, 5).
                    if (m_currentSensorObj.specialType == SensorObj.SpecialType.NONE)
                    {
                        if (modifySensor.specialType == SensorObj.SpecialType.NONE)
                        {
                            if (m_currentSensorObj.siteID != modifySensor.siteID || modifySensor.sensorID != m_currentSensorObj.sensorID)
                            {
                                DeleteSensorIndex(modifySensor.siteID, modifySensor.sensorID);
                                AddSensorIndex(m_currentSensorObj.siteID, m_currentSensorObj.sensorID);
                            }
                        }
                        else
                        {
                            AddSensorIndex(m_currentSensorObj.siteID, m_currentSensorObj.sensorID);
                        }

                    }
                    else
                    {
                        if (modifySensor.specialType == SensorObj.SpecialType.NONE)
                        {
                            DeleteSensorIndex(modifySensor.siteID, modifySensor.sensorID);
                        }

                    }
                    // The fields are copied only after the index calls, because those calls read
                    // the old siteID, sensorID and specialType from m_currentSensorObj. Copying
                    // first would lose the pair to hand back.
                    m_currentSensorObj.name = modifySensor.name;
                    m_currentSensorObj.specialType = modifySensor.specialType;
                    m_currentSensorObj.sensorID = modifySensor.sensorID;
                    m_currentSensorObj.siteShortFont = modifySensor.siteShortFont;
                    m_currentSensorObj.imageID = modifySensor.imageID;
                    m_currentSensorObj.active = modifySensor.active;
                    m_currentSensorObj.siteID = modifySensor.siteID;
                    m_currentSensorObj.size = modifySensor.size;
                    m_currentSensorObj.showReference = modifySensor.showReference;


                }
            }
            else
            {
                // Motion objects have no special type, so every deleted motion's pair goes to
                // AddMotionIndex. The object is then removed from m_motionObj.
                if (delete)
                {
                    AddMotionIndex(m_currentMotionObj.siteID, m_currentMotionObj.sensorID);
                    m_motionObj.Remove(m_currentMotionObj);
                    m_componentCount--;

                }
                else
                {
                    // Example: a motion moved from site 1, ID 3 to site 1, ID 4 calls
                    // AddMotionIndex(1, 3) and then DeleteMotionIndex(1, 4). When neither site nor
                    // ID changed, no index call is made.
                    if (m_currentMotionObj.siteID != modifySensor.siteID || m_currentMotionObj.sensorID != modifySensor.sensorID)
                    {
                        AddMotionIndex(m_currentMotionObj.siteID, m_currentMotionObj.sensorID);
                        DeleteMotionIndex(modifySensor.siteID, modifySensor.sensorID);
                    }
                    // As with sensors, the copy follows the index calls so that the old pair was
                    // read before being overwritten.
                    m_currentMotionObj.name = modifySensor.name;
                    m_currentMotionObj.specialType = modifySensor.specialType;
                    m_currentMotionObj.sensorID = modifySensor.sensorID;
                    m_currentMotionObj.siteShortFont = modifySensor.siteShortFont;
                    m_currentMotionObj.imageID = modifySensor.imageID;
                    m_currentMotionObj.active = modifySensor.active;
                    m_currentMotionObj.siteID = modifySensor.siteID;
                    m_currentMotionObj.size = modifySensor.size;
                    m_currentMotionObj.showReference = modifySensor.showReference;
                }
            }
            PropertiesFormClosed();

            // The unsubscribe goes through m_sensorPropertyForm, which holds whichever
            // SensorProperties instance the SENSOR or MOTION branch last opened.
            m_sensorPropertyForm.OnSiteNameChangeEvent -= new SensorProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
            m_sensorPropertyForm.OnPropertyFormCloseEvent -= new SensorProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
        }

        /// <summary>
        ///  Switch
        /// </summary>
        private void propertyForm_OnPropertyFormCloseEvent(object sender, EventArgs e, bool delete, SwitchObj modifySwitch)
        {
            // On delete, the switch is removed and its old siteID and switchID pair is passed to
            // AddSwitchIndex after Remove.
            if (delete)
            {
                m_switchObj.Remove(m_currentSwitchObj);
                m_componentCount--;
                AddSwitchIndex(m_currentSwitchObj.siteID, m_currentSwitchObj.switchID);

            }
            else
            {
                // Example: a switch moved from site 4, ID 2 to site 5, ID 2 calls
                // AddSwitchIndex(4, 2) and then DeleteSwitchIndex(5, 2). A change limited to name
                // or image makes no index call.
                if (m_currentSwitchObj.siteID != modifySwitch.siteID || modifySwitch.switchID != m_currentSwitchObj.switchID)
                {
                    AddSwitchIndex(m_currentSwitchObj.siteID, m_currentSwitchObj.switchID);
                    DeleteSwitchIndex(modifySwitch.siteID, modifySwitch.switchID);
                }
                // The fields are copied after the index calls so that the old siteID and switchID
                // are still on the object when they are read.
                m_currentSwitchObj.switchName = modifySwitch.switchName;
                m_currentSwitchObj.switchID = modifySwitch.switchID;
                m_currentSwitchObj.siteShortFont = modifySwitch.siteShortFont;
                m_currentSwitchObj.imageID = modifySwitch.imageID;
                m_currentSwitchObj.active = modifySwitch.active;
                m_currentSwitchObj.siteID = modifySwitch.siteID;
                m_currentSwitchObj.size = modifySwitch.size;
                m_currentSwitchObj.showReference = modifySwitch.showReference;
            }

            PropertiesFormClosed();
            m_switchPropertyForm.OnSiteNameChangeEvent -= new SwitchProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
            m_switchPropertyForm.OnPropertyFormCloseEvent -= new SwitchProperties.PropertyFormCloseEvent(propertyForm_OnPropertyFormCloseEvent);
        }

        /// <summary>
        /// Obj Site Name Change Event
        /// </summary>
        private void propertyForm_OnSiteNameChangeEvent(object sender, EventArgs e, string siteName)
        {
            // siteID stays 0 when no listed name matches. The loop does not stop at a match, so
            // with duplicate names the last matching entry's ID wins.
            int siteID = 0;

            // m_siteNameList and m_siteIDList are read as parallel lists, and names are compared
            // after trimming. Example: names [" North", "South "] with IDs [7, 9] and siteName
            // "South" give siteID 9.
            for (int i = 0; i < m_siteNameList.Count; i++)
            {
                string listedName = (string)m_siteNameList[i];
                if (listedName.Trim().Equals(siteName.Trim()))
                {
                    siteID = (int)m_siteIDList[i];

                }
            }
            // The dialog field is chosen by m_componentType, so this handler only works while that
            // still names the open dialog's type. Camera, switch, sensor and motion also reload
            // their ID list for the new site with -1 selected. Types without a case here do
            // nothing.
            switch (m_componentType)
            {
                case ObjectIndex.CAMERA:
                    m_camPropertyForm.SetCameraName(GetSiteShortForm(siteID));
                    m_camPropertyForm.SetIDList(GetCamIndexArrayList(siteID), -1);
                    break;
                case ObjectIndex.SWITCH:
                    m_switchPropertyForm.SetSiteShortFont(GetSiteShortForm(siteID));
                    m_switchPropertyForm.SetIDLIst(GetSwitchIndexArrayList(siteID), -1);
                    break;
                case ObjectIndex.SENSOR:
                    m_sensorPropertyForm.SetSiteShortFont(GetSiteShortForm(siteID));
                    m_sensorPropertyForm.SetIDList(GetSensorIndexArrayList(siteID), -1);
                    break;
                case ObjectIndex.GLOBAL_SENSOR:
                    m_globalSPropertyForm.SetSiteShortFont(GetSiteShortForm(siteID));
                    break;
                case ObjectIndex.PA:
                case ObjectIndex.SPEAKER:
                    m_audioPropertyform.SetSiteShortFont(GetSiteShortForm(siteID));
                    break;
                case ObjectIndex.GO_TO:
                    m_linkPropertyForm.SetSiteShortFont(GetSiteShortForm(siteID));

                    break;
                case ObjectIndex.MOTION:
                    m_sensorPropertyForm.SetSiteShortFont(GetSiteShortForm(siteID));
                    m_sensorPropertyForm.SetIDList(GetMotionIndexArrayList(siteID), -1);
                    break;
            }
        }


        /// <summary>
        /// Camera 
        /// </summary>
        private void propertyForm_OnCameraPropertyCloseEvent(object sender, EventArgs e, bool delete, XMLCameraObj modifyCam)
        {
            // On delete, the camera leaves m_cameraObj, the count drops, and its old siteID and
            // cameraID pair goes to AddCamIndex. The removed object is still readable after
            // Remove.
            if (delete)
            {
                m_cameraObj.Remove(m_currentCameraObj);
                m_componentCount--;
                AddCamIndex(m_currentCameraObj.siteID, m_currentCameraObj.cameraID);

            }
            else
            {
                // Example: a camera at site 1, ID 4 changed to site 1, ID 7 calls AddCamIndex(1,
                // 4) and then DeleteCamIndex(1, 7). Editing only the name or image makes no index
                // call.
                if (m_currentCameraObj.siteID != modifyCam.siteID || m_currentCameraObj.cameraID != modifyCam.cameraID)
                {
                    AddCamIndex(m_currentCameraObj.siteID, m_currentCameraObj.cameraID);
                    DeleteCamIndex(modifyCam.siteID, modifyCam.cameraID);
                }
                // The copy follows the index calls, which read the old siteID and cameraID from
                // m_currentCameraObj.
                m_currentCameraObj.siteID = modifyCam.siteID;
                m_currentCameraObj.cameraName = modifyCam.cameraName;
                m_currentCameraObj.cameraID = modifyCam.cameraID;
                m_currentCameraObj.siteShortFont = modifyCam.siteShortFont;
                m_currentCameraObj.imageID = modifyCam.imageID;
                m_currentCameraObj.active = modifyCam.active;
                m_currentCameraObj.showReference = modifyCam.showReference;
                m_currentCameraObj.size = modifyCam.size;
            }
            PropertiesFormClosed();
            m_camPropertyForm.OnSiteNameChangeEvent -= new cameraProperties.SiteNameChangeEvent(propertyForm_OnSiteNameChangeEvent);
            m_camPropertyForm.OnCameraPropertyCloseEvent -= new cameraProperties.CameraPropertyCloseEvent(propertyForm_OnCameraPropertyCloseEvent);
        }

        /// <summary>
        /// This is the shared ending for every close handler. It clears m_isRightClick and sets
        /// m_componentType to NONE, so later site-name or close events no longer match the old
        /// type. The map is then repainted.
        /// </summary>
        private void PropertiesFormClosed()
        {
            m_isRightClick = false;
            m_componentType = ObjectIndex.NONE;
            // Refresh invalidates and immediately redraws siteMapPictureBox, so a deleted or
            // edited element is shown at once.
            siteMapPictureBox.Refresh();
        }

        /// <summary>
        /// Fills toolStrip_type1 with a translated "Type:" label followed by one button per image
        /// in imageList_smallCam. It then puts the editor into camera-placing mode. Example: with
        /// three images, the label is followed by buttons tagged 0, 1 and 2, and button 0 starts
        /// checked.
        /// </summary>
        private void toolStripButton_camera_Click(object sender, EventArgs e)
        {
            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslationLib.LangTranslator.Translate("Type:")));
            for (int i = 0; i < imageList_smallCam.Images.Count; i++)
            {
                ToolStripButton typeButton = new ToolStripButton();
                typeButton.BackgroundImageLayout = ImageLayout.Stretch;
                // Tag holds the button's image index i. Every button shares NewCam_Click, and each
                // button is also recorded in toolStrip_Type1Collections.
                typeButton.Tag = i;
                typeButton.Image = imageList_smallCam.Images[i];
                // Buttons are fixed at 36 by 37 pixels, with ImageScaling set to None so the image
                // is drawn at its own size.
                typeButton.Size = new Size(36, 37);
                typeButton.ImageScaling = ToolStripItemImageScaling.None;
                typeButton.Click += new System.EventHandler(NewCam_Click);
                toolStrip_type1.Items.Add(typeButton);
                toolStrip_Type1Collections.Add(typeButton);
                // The first button starts checked, which matches the imageID of 0 given to the new
                // camera below.
                if (i == 0)
                {
                    typeButton.Checked = true;
                }
            }

            // m_currentCameraObj is replaced by a fresh XMLCameraObj, so it no longer refers to
            // any camera already on the map.
            m_componentType = ObjectIndex.CAMERA;
            m_currentCameraObj = new XMLCameraObj();
            m_currentCameraObj.imageID = 0;
        }

    }
}
