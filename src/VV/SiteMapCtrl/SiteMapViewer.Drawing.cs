/*
 * Paints a site map onto a Graphics surface and handles the viewer's clicks, hit tests and alarm
 * flashing. ReDraw draws the background and then each object collection in a fixed order. It sets
 * each icon's image index from shared state such as connected cameras, triggering lists and site
 * check results, and adds reference suffixes to names. GetSelectObject maps a mouse point to one
 * object and stores it in the matching m_current field and in m_componentType, which the click
 * handlers then read. The flashing timer toggles image indexes of triggering objects and asks for
 * a repaint, which ReDraw then draws. Text labels are converted between Label controls and TextObj
 * records using a shared color numbering.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Linq;
using System.Drawing.Drawing2D;
using MelveTix;
using GarraRex.Objects;

namespace VV.SiteMapCtrl
{
    internal partial class SiteMapViewer : Form
    {
        #region Variable
        #region Draw Object
        /// <summary>
        /// Paints the whole map in one pass. Items painted later cover earlier ones, so the order
        /// of the loops below is the stacking order: background, custom images, presets, cameras,
        /// sensors, switches, lines, text, audio, rectangles, site indicators, go-to buttons,
        /// transmitters, global indicators, motion and video views. Several loops also change
        /// object state (image indexes, names, showReference), so painting is not free of side
        /// effects.
        /// </summary>
        private void ReDraw(Graphics graphics)
        {
            // Without a background image the method returns before drawing anything, so no objects
            // appear either.
            if (m_backGroupImage == null)
            {
                return;
            }

            // The background is drawn at its own pixel size from the origin, which sets the
            // coordinate space that every object location below uses.
            graphics.DrawImage(m_backGroupImage, 0, 0, m_backGroupImage.Width, m_backGroupImage.Height);

            // tempName is shared by every loop below as the label text for the current item. A
            // branch that does not assign it draws the previous item's text.
            string tempName = string.Empty;
            // One try block covers all the loops. An exception from any object, such as an image
            // index outside its image list, is logged and the rest of this frame is skipped.
            try
            {
                Rectangle image;
                foreach (SensorObj customImage in m_customImagesObj)
                {
                    // A custom image is drawn only when the lookup by its imageID gives an image.
                    // Its rectangle uses that image's own width and height rather than a stored
                    // size.
                    if (m_customImageList[customImage.imageID] != null)
                    {
                        image = new Rectangle(customImage.locationX, customImage.locationY, m_customImageList[customImage.imageID].Width, m_customImageList[customImage.imageID].Height);
                        graphics.DrawImage(m_customImageList[customImage.imageID], image);
                        tempName = customImage.name;
                        // Labels sit distant pixels above the icon's top-left corner, the same
                        // offset used by most object types below.
                        graphics.DrawString(tempName, m_fontType, m_brush, customImage.locationX, customImage.locationY - distant);
                    }
                }
                foreach (PresetPointObj a_PresetPoint in m_presetObj)
                {
                    // A preset gets a generated label only once, when it still asks for a
                    // reference and its name is empty. Clearing showReference afterwards stops
                    // later repaints from adding to the name again.
                    if (a_PresetPoint.showReference && a_PresetPoint.name.Equals(""))
                    {
                        foreach (XMLCameraObj a_Camera in m_cameraObj)
                        {
                            // The preset takes the name of the camera whose site and camera id
                            // both match. If several match, the last one wins. If none match,
                            // cameraName keeps whatever value it had before.
                            if (a_Camera.siteID == a_PresetPoint.siteID && a_Camera.cameraID == a_PresetPoint.cameraID)
                            {
                                if (a_Camera.cameraName != "")
                                {
                                    a_PresetPoint.cameraName = a_Camera.cameraName;
                                }
                                else
                                {
                                    // A camera with no name falls back to its site short form and
                                    // camera id. For example, site "A" and camera 2 give "A-2".
                                    // siteShortFont is not trimmed here, unlike most other labels.
                                    a_PresetPoint.cameraName = a_Camera.siteShortFont + "-" + a_Camera.cameraID.ToString();
                                }
                            }
                        }
                        // Continuing the example, preset id 5 gives "(A-2-5)". Because the name
                        // was empty, this becomes the whole name.
                        tempName = "(" + a_PresetPoint.cameraName + "-" + a_PresetPoint.id.ToString() + ")";
                        a_PresetPoint.name = a_PresetPoint.name + tempName;
                        a_PresetPoint.showReference = false;
                    }
                    // Presets are drawn as square icons of their own size, using imageID as an
                    // index into imageList_presetP.
                    graphics.DrawImage(imageList_presetP.Images[a_PresetPoint.imageID], new Rectangle(a_PresetPoint.location.X, a_PresetPoint.location.Y, a_PresetPoint.size, a_PresetPoint.size));
                    graphics.DrawString(a_PresetPoint.name, m_fontType, m_brush, a_PresetPoint.location.X, a_PresetPoint.location.Y - distant);
                }
                // Cameras with a negative GetCameraID are neither drawn nor labelled.
                foreach (XMLCameraObj camera in m_cameraObj)
                {
                    if (camera.GetCameraID() >= 0)
                    {
                        Rectangle image1 = new Rectangle(camera.locationX, camera.locationY, camera.size, camera.size);

                        //color highlight watching camera
                        camera.isWatching = false;
                        // isWatching is cleared and recomputed on every paint, so a camera that
                        // drops out of m_connectedCameras loses its watching image on the next
                        // redraw. A match needs the connection's site id (parsed from text) and
                        // camera index to equal the camera's.
                        foreach (ConnectedCamera connCam in m_connectedCameras)
                        {
                            if (camera.siteID == Convert.ToInt32(connCam.siteID) && camera.cameraID == connCam.camIdx)
                            {
                                camera.isWatching = true;
                                break;
                            }
                        }

                        //double check
                        if (camera.isWatching)
                        {
                            // A watching camera moves to the +22 image range only when it is not
                            // in m_triggeringVideoLoss. This leaves the flashing indexes set by
                            // SensorAlarmFlashing alone. When a camera is not watching and its
                            // index equals its own +22 form, it drops back to the base remainder.
                            if (!m_triggeringVideoLoss.Contains(camera))
                            {
                                //image mod;
                                camera.imageID = camera.imageID % CAMERA_TYPE + 22;
                            }
                        }
                        else
                        {
                            //image mod;
                            if (camera.imageID == camera.imageID % CAMERA_TYPE + 22)
                            {
                                //image mod;
                                camera.imageID = camera.imageID % CAMERA_TYPE;
                            }
                        }

                        // The image is drawn after the index has been adjusted, so watching
                        // changes show in the same frame.
                        graphics.DrawImage(imageList_Camera.Images[camera.imageID], image1);
                        // The reference suffix is added to the stored name only once. For example,
                        // "Gate", site "HQ " and id 3 become "Gate(HQ-3)", and later frames draw
                        // that stored name unchanged.
                        if (camera.showReference)
                        {
                            tempName = camera.cameraName + "(" + camera.siteShortFont.Trim() + "-" + camera.cameraID.ToString() + ")";
                            camera.cameraName = tempName;
                            camera.showReference = false;
                        }
                        else
                        {
                            tempName = camera.cameraName;
                        }
                        // Camera labels use a fixed 10 pixel offset above the icon, not distant as
                        // the other object types do.
                        graphics.DrawString(tempName, m_fontType, m_brush, camera.locationX, camera.locationY - 10);
                    }
                }
                // Sensors with a negative GetSensorID are skipped. The rest are drawn from
                // imageList_Sensor at their stored size.
                foreach (SensorObj sensor in m_sensorObj)
                {
                    if (sensor.GetSensorID() >= 0)
                    {
                        Rectangle image1 = new Rectangle(sensor.locationX, sensor.locationY, sensor.size, sensor.size);
                        graphics.DrawImage(imageList_Sensor.Images[sensor.imageID], image1);
                        // How the label suffix is chosen depends on the special type. NONE and
                        // ARM_DISARM follow showReference. The four alarm kinds below add their
                        // suffix only when the name is empty, whatever showReference says.
                        switch (sensor.specialType)
                        {
                            case SensorObj.SpecialType.NONE:
                                if (sensor.showReference)
                                {
                                    // For example, name "Door", site "B" and sensor 4 give
                                    // "Door(B-4)". This is stored back so it is added only once.
                                    tempName = sensor.name + "(" + sensor.siteShortFont.Trim() + "-" + sensor.sensorID.ToString() + ")";
                                    sensor.name = tempName;
                                    sensor.showReference = false;
                                }
                                else
                                {
                                    tempName = sensor.name;
                                }
                                break;
                            case SensorObj.SpecialType.ARM_DISARM:
                                if (sensor.showReference)
                                {
                                    // Arm/disarm sensors use the fixed tag "AD" in place of the
                                    // sensor id. For example, "Panel" on site "B" becomes
                                    // "Panel(B-AD)".
                                    tempName = sensor.name + "(" + sensor.siteShortFont.Trim() + "-AD)";
                                    sensor.name = tempName;
                                    sensor.showReference = false;
                                }
                                else
                                {
                                    tempName = sensor.name;
                                }
                                break;
                            case SensorObj.SpecialType.POWER_FAILURE:
                                // With an empty name the label becomes just the tag, for example
                                // "(B-PF)" for site "B". A non-empty name is drawn as it is, with
                                // no suffix.
                                if (sensor.name.Equals(string.Empty))
                                {
                                    tempName = sensor.name + "(" + sensor.siteShortFont.Trim() + "-PF)";
                                    sensor.name = tempName;
                                    sensor.showReference = false;
                                }
                                else
                                {
                                    tempName = sensor.name;
                                }
                                break;
                            case SensorObj.SpecialType.SECURITY_SWITCH:
                                // Same rule as power failure, with the tag "SW".
                                if (sensor.name.Equals(string.Empty))
                                {
                                    tempName = sensor.name + "(" + sensor.siteShortFont.Trim() + "-SW)";
                                    sensor.name = tempName;
                                    sensor.showReference = false;
                                }
                                else
                                {
                                    tempName = sensor.name;
                                }
                                break;
                            case SensorObj.SpecialType.SYSTEM_TAMPER:
                                // Same rule, with the tag "ST".
                                if (sensor.name.Equals(string.Empty))
                                {
                                    tempName = sensor.name + "(" + sensor.siteShortFont.Trim() + "-ST)";
                                    sensor.name = tempName;
                                    sensor.showReference = false;
                                }
                                else
                                {
                                    tempName = sensor.name;
                                }
                                break;
                            case SensorObj.SpecialType.NETWORK_LOSS:
                                // Same rule, with the tag "NL".
                                if (sensor.name.Equals(string.Empty))
                                {
                                    tempName = sensor.name + "(" + sensor.siteShortFont.Trim() + "-NL)";
                                    sensor.name = tempName;
                                    sensor.showReference = false;
                                }
                                else
                                {
                                    tempName = sensor.name;
                                }
                                break;
                        }
                        graphics.DrawString(tempName, m_fontType, m_brush, sensor.locationX, sensor.locationY - distant);
                    }
                }
                // Switches with a negative GetSwitchID are skipped. The rest follow the same
                // one-time showReference suffix rule as cameras, using the switch id.
                foreach (SwitchObj switchobj in m_switchObj)
                {
                    if (switchobj.GetSwitchID() >= 0)
                    {
                        Rectangle image2 = new Rectangle(switchobj.locationX, switchobj.locationY, switchobj.size, switchobj.size);
                        graphics.DrawImage(imageList_Switch.Images[switchobj.imageID], image2);
                        if (switchobj.showReference)
                        {
                            tempName = switchobj.switchName + "(" + switchobj.siteShortFont.Trim() + "-"
                                                           + switchobj.switchID.ToString() + ")";
                            switchobj.switchName = tempName;
                            switchobj.showReference = false;
                        }
                        else
                        {
                            tempName = switchobj.switchName;
                        }
                        graphics.DrawString(tempName, m_fontType, m_brush, switchobj.locationX, switchobj.locationY - distant);
                    }
                }
                // A new pen is made for each line from its color index and width and disposed at
                // the end of the loop body.
                foreach (LineObj lineobj in m_lineObj)
                {
                    Pen myPen = new Pen(ChangeColorIndexToColor(lineobj.color), lineobj.Width);
                    // Style 2 is the only style that changes the dash pattern. Every other style
                    // keeps a solid pen.
                    switch (lineobj.style)
                    {
                        case 2: //dot line
                            myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                            break;
                        case 0: //normal line
                            break;
                        case 1: //normal directed line
                            break;
                        case 3: //double directed line
                            break;
                        case 4:	//rectangle
                            break;
                        default:
                            break;
                    }
                    // Styles 1 and 3 both go to the same arrow call with the same arguments.
                    // Styles 0 and 2 draw a plain line. Style 4 and unknown styles draw nothing
                    // here, because rectangles are drawn from m_rectObj further down.
                    switch (lineobj.style)
                    {
                        case 1: //normal directed line
                        case 3: //double directed line
                            {
                                Brush arrowBrush = new SolidBrush(myPen.Color);
                                // The arrow size grows with the line width: 8 plus the width, so a
                                // width of 2 gives 10.
                                ArrowRenderer ar = new ArrowRenderer(8 + lineobj.Width, 0.5235988f, true);
                                ar.SetThetaInDegrees(90);
                                ar.DrawArrow(graphics, myPen, arrowBrush, lineobj.startPoint.X, lineobj.startPoint.Y, lineobj.endpoint.X, lineobj.endpoint.Y);
                                arrowBrush.Dispose();
                            }
                            break;
                        case 0: //normal line
                        case 2: //dot line
                            graphics.DrawLine(myPen, lineobj.startPoint, lineobj.endpoint);
                            break;
                        case 4: //rectangle
                        default:
                            break;
                    }
                    myPen.Dispose();
                }
                // The Label controls are used only as data here and are painted directly with
                // their own text, font, forecolor and location. A brush is made and disposed for
                // each label.
                foreach (Label lableobj in m_textObj)
                {
                    Brush SolidBrush1 = new SolidBrush(lableobj.ForeColor);
                    graphics.DrawString(lableobj.Text, lableobj.Font, SolidBrush1, lableobj.Location);
                    SolidBrush1.Dispose();
                }
                foreach (AudioObj audio in m_audioObj)
                {
                    // Audio objects follow the one-time suffix rule with their channel number. For
                    // example, "Hall", site "C" and channel 2 give "Hall(C-2)".
                    if (audio.showReferece)
                    {
                        tempName = audio.name + "(" + audio.siteShortFont.Trim() + "-" + audio.channel.ToString() + ")";
                        audio.name = tempName;
                        audio.showReferece = false;
                    }
                    else
                    {
                        tempName = audio.name;
                    }

                    // Audio settings are looked up by the site id as text, once for each audio
                    // object on each paint.
                    AudioCtrl.AudioCtrlEx.SiteAudioSettings siteAudioSettings = m_audioControl.GetSiteAudioSettings(audio.siteID.ToString());
                    // Type 2 objects are audio reception. Any other type is drawn from the PA
                    // image list.
                    if (audio.type == 2)                   // type == 2 : audio reception
                    {
                        // channel is treated as one-based, so channel 1 reads element 0 of
                        // audioReceptionInstalled. An installed channel, or a null array, uses the
                        // object's own image. A channel marked not installed uses image 1 instead.
                        if ((siteAudioSettings.audioReceptionInstalled != null) && (!siteAudioSettings.audioReceptionInstalled[audio.channel - 1]))
                        {
                            graphics.DrawImage(imageList_Audio.Images[1], new Rectangle(audio.locationX, audio.locationY, audio.size, audio.size));  // image_1 : a grey icon
                        }
                        else
                        {
                            graphics.DrawImage(imageList_Audio.Images[audio.imageID], new Rectangle(audio.locationX, audio.locationY, audio.size, audio.size));
                        }
                    }
                    else                                                // PA
                    {
                        graphics.DrawImage(imageList_PA.Images[audio.imageID], new Rectangle(audio.locationX, audio.locationY, audio.size, audio.size));
                    }

                    // The label is drawn before the highlight and mute overlays, so those overlays
                    // cover only the icon square.
                    graphics.DrawString(tempName, m_fontType, m_brush, audio.locationX, audio.locationY - distant);

                    // A reception icon gets a translucent yellow shade only when its channel is
                    // installed, site audio and reception are enabled, PA is off, and the selected
                    // channel equals this channel.
                    if (audio.type == 2)                   // type == 2 : audio reception
                    {
                        //draw highlight
                        if (siteAudioSettings.audioReceptionInstalled != null && siteAudioSettings.audioReceptionInstalled[audio.channel-1] && siteAudioSettings.isSiteAudioEnabled 
                            && siteAudioSettings.isAudioReceptionEnabled && !siteAudioSettings.isPAEnabled
                            && siteAudioSettings.selectedAudioChannelIndex == audio.channel)
                        {
                            Brush shadeColor = new SolidBrush(System.Drawing.Color.FromArgb(SEMI_TRANSPARENT_COLOR_VALUE, Color.Yellow));
                            graphics.FillRectangle(shadeColor, audio.locationX, audio.locationY, audio.size, audio.size);
                            shadeColor.Dispose();
                        }

                        //show mute line 
                        if (siteAudioSettings.isAudioReceptionMuted)
                        {
                            // When reception is muted, a translucent red cross 5 pixels wide is
                            // drawn corner to corner across the icon square.
                            Pen pen = new Pen(System.Drawing.Color.FromArgb(SEMI_TRANSPARENT_COLOR_VALUE, Color.Red), 5);
                            graphics.DrawLine(pen, audio.locationX, audio.locationY, audio.locationX + audio.size, audio.locationY + audio.size);
                            graphics.DrawLine(pen, audio.locationX, audio.locationY + audio.size, audio.locationX + audio.size, audio.locationY);
                            pen.Dispose();
                        }
                    }
                    else
                    {                                                    // PA
                        //draw highlight
                        if (siteAudioSettings.audioReceptionInstalled != null && !siteAudioSettings.isAudioReceptionEnabled)
                        {
                            // A PA icon is shaded yellow when the site has an installed-channel
                            // array and reception is not enabled.
                            Brush shadeColor = new SolidBrush(System.Drawing.Color.FromArgb(SEMI_TRANSPARENT_COLOR_VALUE, Color.Yellow));
                            graphics.FillRectangle(shadeColor, audio.locationX, audio.locationY, audio.size, audio.size);
                            shadeColor.Dispose();
                        }
                    }
                }
                // Rectangles use the same color index mapping as lines. The outline is always
                // drawn, and style chooses an optional fill.
                foreach (LineObj rectobj in m_rectObj)
                {
                    Pen tempPen = new Pen(ChangeColorIndexToColor(rectobj.color), rectobj.Width);

                    // The rectangle starts at the top-left corner of startPoint and endpoint. Its
                    // width and height are absolute differences, so the drawn box covers the area
                    // between the two points.
                    graphics.DrawRectangle(tempPen, new Rectangle(Math.Min(rectobj.startPoint.X, rectobj.endpoint.X), Math.Min(rectobj.startPoint.Y, rectobj.endpoint.Y), Math.Abs(rectobj.endpoint.X - rectobj.startPoint.X), Math.Abs(rectobj.endpoint.Y - rectobj.startPoint.Y)));

                    // Style -1 means outline only. Any other style fills the same rectangle with a
                    // color at alpha 50. Styles outside 0 to 4 keep the black fill set before the
                    // switch.
                    if (rectobj.style != -1)
                    {
                        SolidBrush shadeBrush = new SolidBrush(System.Drawing.Color.FromArgb(50, Color.Black));
                        // The style to fill mapping (0 black, 1 green, 2 yellow, 3 blue, 4 red)
                        // uses the same numbers that ChangeColorToIndex returns.
                        switch (rectobj.style)
                        {
                            case 0:
                                shadeBrush = new SolidBrush(System.Drawing.Color.FromArgb(50, Color.Black));
                                break;
                            case 3:
                                shadeBrush = new SolidBrush(System.Drawing.Color.FromArgb(50, Color.Blue));
                                break;
                            case 1:
                                shadeBrush = new SolidBrush(System.Drawing.Color.FromArgb(50, Color.Green));
                                break;
                            case 4:
                                shadeBrush = new SolidBrush(System.Drawing.Color.FromArgb(50, Color.Red));
                                break;
                            case 2:
                                shadeBrush = new SolidBrush(System.Drawing.Color.FromArgb(50, Color.Yellow));
                                break;
                        }
                        graphics.FillRectangle(shadeBrush, new Rectangle(Math.Min(rectobj.startPoint.X, rectobj.endpoint.X), Math.Min(rectobj.startPoint.Y, rectobj.endpoint.Y), Math.Abs(rectobj.endpoint.X - rectobj.startPoint.X), Math.Abs(rectobj.endpoint.Y - rectobj.startPoint.Y)));
                        shadeBrush.Dispose();
                    }
                    tempPen.Dispose();
                }

                // The site indicator's image is chosen again on every paint, in priority order.
                // For a connected site: triggering gives 2, triggered gives 4, check success gives
                // 0, otherwise 5. For a disconnected site: check success gives 1, otherwise 5.
                foreach (SensorObj sensorGroup in m_siteIndicatorObj)
                {
                    if (CheckIsConnectedSite(sensorGroup.siteID))
                    {
                        //red - triggering(flashing)
                        if (CheckIsTriggeringSite(sensorGroup.siteID))
                        {
                            sensorGroup.imageID = 2;
                        }
                        //yellow - latest triggered
                        else if (CheckIsTriggeredSite(sensorGroup.siteID))
                        {
                            sensorGroup.imageID = 4;
                        }
                        //blue - site check success & connected
                        else if (GetIsSiteCheckSuccess(sensorGroup.siteID.ToString()))
                        {
                            sensorGroup.imageID = 0;
                        }
                        //orange - site check unsuccess & connected
                        else
                        {
                            sensorGroup.imageID = 5;
                        }
                    }
                    else
                    {
                        //grey - site check success & disconnected
                        if (GetIsSiteCheckSuccess(sensorGroup.siteID.ToString()))
                        {
                            sensorGroup.imageID = 1;
                        }
                        //orange - site check unsuccess & disconnected
                        else
                        {
                            sensorGroup.imageID = 5;
                        }
                    }

                    // The site short form alone is added once, for example "North" on site "N"
                    // becomes "North(N)".
                    if (sensorGroup.showReference)
                    {
                        tempName = sensorGroup.name + "(" + sensorGroup.siteShortFont.Trim() + ")";
                        sensorGroup.name = tempName;
                        sensorGroup.showReference = false;
                    }
                    else
                    {
                        tempName = sensorGroup.name;
                    }

                    // Site indicators and go-to buttons share imageList_others. Go-to always uses
                    // image 6.
                    graphics.DrawImage(imageList_others.Images[sensorGroup.imageID], new Rectangle(sensorGroup.locationX, sensorGroup.locationY, sensorGroup.size, sensorGroup.size));
                    graphics.DrawString(tempName, m_fontType, m_brush, sensorGroup.locationX, sensorGroup.locationY - distant);
                }

                // Go-to buttons show the name of the map they link to.
                foreach (GoToObj goToObject in m_goToObj)
                {
                    if (goToObject.showReference)
                    {
                        // The linked map name is looked up once and stored in siteShortFont, and
                        // the name gets "(map name)" added. An empty linkTo gives "()".
                        goToObject.siteShortFont = ConvertMapIDToMapName(goToObject.linkTo);
                        goToObject.name = goToObject.name + "(" + goToObject.siteShortFont + ")";
                        goToObject.showReference = false;
                    }
                    //draw red button representing 'Go to ...'
                    graphics.DrawImage(imageList_others.Images[6], new Rectangle(goToObject.locationX, goToObject.locationY, goToObject.size, goToObject.size));
                    graphics.DrawString(goToObject.name, m_fontType, m_brush, goToObject.locationX, goToObject.locationY - distant);
                }

                // Transmitters add the suffix to the drawn text only. The stored name and
                // showReference stay unchanged, so the suffix is rebuilt on every frame rather
                // than added once.
                foreach (SensorObj transmitters in m_transmitterObj)
                {
                    tempName = transmitters.name;
                    if (transmitters.showReference)
                    {
                        tempName = tempName + "(" + transmitters.siteShortFont + ")";
                    }
                    graphics.DrawImage(imageList_transmitterLabel.Images[transmitters.imageID], new Rectangle(transmitters.locationX, transmitters.locationY, transmitters.size, transmitters.size));
                    graphics.DrawString(tempName, m_fontType, m_brush, transmitters.locationX, transmitters.locationY - distant);
                }

                // A global indicator sums up several sites. Its image starts at 1 on each paint
                // and is then updated for every site in alarmList, in list order.
                foreach (SensorObj globalIndicators in m_globalIndicatorObj)
                {
                    globalIndicators.imageID = 1;
                    bool flagTrigger = false;
                    bool flagTiggered = false;

                    // Trace for sites [7, 9]: if 7 is connected and triggered, the image becomes 4
                    // and flagTiggered is set. If 9 is connected with no alarm, the image stays 4
                    // because blue is skipped once triggered. If 9 were triggering, the image
                    // would become 2 and the loop would stop.
                    foreach (int sitenumber in globalIndicators.alarmList)
                    {
                        if (CheckIsConnectedSite(sitenumber))     //connected
                        {
                            //red - triggering(flashing)
                            if (CheckIsTriggeringSite(sitenumber))
                            {
                                globalIndicators.imageID = 2;
                                flagTrigger = true;
                            }
                            //yellow - latest triggered
                            else if (CheckIsTriggeredSite(sitenumber))
                            {
                                globalIndicators.imageID = 4;
                                flagTiggered = true;
                            }
                            //blue - connected
                            else if (!flagTiggered)
                            {
                                globalIndicators.imageID = 0;
                            }

                            // Triggering has top priority, so the remaining sites are not checked
                            // once one is found.
                            if (flagTrigger)
                            {
                                break;
                            }
                        }
                        // A failed site check turns the icon orange (5) only while no trigger or
                        // triggered state has been seen yet. A later connected site with no alarm
                        // can set it back to 0, so the result depends on list order.
                        if (!GetIsSiteCheckSuccess(sitenumber.ToString()) && !flagTrigger && !flagTiggered)
                        {
                            //orange - site check unsuccess & connected
                            globalIndicators.imageID = 5;
                        }
                    }                    
                    
                    tempName = globalIndicators.name;
                    if (globalIndicators.showReference)
                    {
                        tempName = tempName + "(" + globalIndicators.siteShortFont + ")";
                    }

                    // An empty alarmList leaves image 1. A list with only disconnected sites whose
                    // checks pass also leaves image 1.
                    graphics.DrawImage(imageList_globalIndicator.Images[globalIndicators.imageID], new Rectangle(globalIndicators.locationX, globalIndicators.locationY, globalIndicators.size, globalIndicators.size));
                    graphics.DrawString(tempName, m_fontType, m_brush, globalIndicators.locationX, globalIndicators.locationY - distant);
                }
                // Motion objects are drawn from imageList_motion. Their suffix, with site and
                // sensor id, is added to the drawn text each frame and is not stored.
                foreach (SensorObj motion in m_motionObj)
                {
                    Rectangle motionImage = new Rectangle(motion.locationX, motion.locationY, motion.size, motion.size);
                    graphics.DrawImage(imageList_motion.Images[motion.imageID], motionImage);
                    tempName = motion.name;
                    if (motion.showReference)
                    {
                        tempName = tempName + "(" + motion.siteShortFont.Trim() + "-" + motion.sensorID.ToString() + ")";
                    }
                    graphics.DrawString(tempName, m_fontType, m_brush, motion.locationX, motion.locationY - distant);
                }

                // For indicator of video wall
                foreach (XMLVideoViewObj xmlVideoView in m_xmlVideoView)
                {
                    // Video views use location and shortForm in place of the locationX/locationY
                    // and siteShortFont fields the other types use. Their suffix with the view id
                    // is also rebuilt on every frame.
                    Rectangle videoViewImage = new Rectangle(xmlVideoView.location.X, xmlVideoView.location.Y, xmlVideoView.size, xmlVideoView.size);
                    graphics.DrawImage(imageList_videoView.Images[xmlVideoView.imageID], videoViewImage);
                    tempName = xmlVideoView.name;
                    if (xmlVideoView.showReference)
                    {
                        tempName = tempName + "(" + xmlVideoView.shortForm + "-" + xmlVideoView.viewID.ToString() + ")";
                    }
                    graphics.DrawString(tempName, m_fontType, m_brush, xmlVideoView.location.X, xmlVideoView.location.Y - distant);
                }
            }
            catch (Exception e)
            {
                // A failure is logged against this form and painting of the current frame ends
                // here, with everything drawn so far left in place.
                AsyncLogWriter.logCatch(this, e);
            }

        }
        #endregion

        #region Change Object To String
        /// <summary>
        /// Change color to specific index according to colorset in XML.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private Color ChangeColorIndexToColor(int color)
        {
            // Any index outside the five named LineColor values, including negative numbers, is
            // drawn in black.
            switch ((SiteMapEditor.LineColor)color)
            {
                case SiteMapEditor.LineColor.BLACK:
                    return Color.Black;
                case SiteMapEditor.LineColor.BLUE:
                    return Color.Blue;
                case SiteMapEditor.LineColor.RED:
                    return Color.Red;
                case SiteMapEditor.LineColor.YELLOW:
                    return Color.Yellow;
                case SiteMapEditor.LineColor.GREEN:
                    return Color.Green;
                default:
                    return Color.Black;
            }
        }
        /// <summary>
        /// Change color to specific index according to colorset in XML.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private int ChangeColorToIndex(Color color)
        {
            // System.Drawing.Color equality also compares whether a color is a named known color.
            // An equal ARGB value that was not made from these named colors therefore falls
            // through to 0, the same result as black.
            if (color == Color.Black)
            {
                return 0;
            }
            else if (color == Color.Blue)
            {
                return 3;
            }
            else if (color == Color.Red)
            {
                return 4;
            }
            else if (color == Color.Yellow)
            {
                return 2;
            }
            else if (color == Color.Green)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Change Label Back.
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList ChangeLableToTextObj()
        {
            // Builds a fresh ArrayList with one TextObj for each Label, in the same order as
            // m_textObj. Only the font size is kept, not the font family or style.
            System.Collections.ArrayList textobjs = new System.Collections.ArrayList();
            TextObj newtextobj;
            foreach (Label lableobj in m_textObj)
            {
                newtextobj = new TextObj();
                // The color becomes an index through ChangeColorToIndex. Any color other than the
                // five named ones is saved as 0.
                newtextobj.color = ChangeColorToIndex(lableobj.ForeColor);
                newtextobj.location = lableobj.Location;
                newtextobj.width = lableobj.Width;
                newtextobj.heigh = lableobj.Height;
                newtextobj.size = lableobj.Font.Size;
                newtextobj.text = lableobj.Text;
                textobjs.Add(newtextobj);
            }
            return textobjs;
        }
        /// <summary>
        /// Change Text Object to Lable Object.
        /// </summary>
        /// <param name="textobjs"></param>
        private void ChangeTextObjToLable(System.Collections.ArrayList textobjs)
        {
            // The current labels are thrown away before the new ones are built, so the result
            // holds only the given records. An empty list leaves no labels.
            m_textObj.Clear();
            Label newLableObj;
            foreach (TextObj textobj in textobjs)
            {
                newLableObj = new Label();
                newLableObj.ForeColor = ChangeColorIndexToColor(textobj.color);
                newLableObj.Location = textobj.location;
                newLableObj.Width = textobj.width;
                newLableObj.Height = textobj.heigh;
                newLableObj.Text = textobj.text;
                // Every rebuilt label uses the generic serif family at the saved size, so the font
                // family set before saving is not restored.
                newLableObj.Font = new Font(FontFamily.GenericSerif, textobj.size);
                m_textObj.Add(newLableObj);
            }
        }
        #endregion

        #region Get Selected Object
        private string ConvertMapIDToMapName(string id)
        {
            // An empty id returns an empty name without parsing.
            if (id == string.Empty)
            {
                return "";
            }
            foreach (SiteMapObj siteLink in m_siteMapObj)
            {
                // Both ids are parsed as integers, so "07" matches a map id of "7". A non-numeric
                // value throws here, and the caller's handler catches it. The first matching map
                // wins, and no match returns an empty string.
                if (Convert.ToInt32(siteLink.mapID) == Convert.ToInt32(id))
                {
                    return siteLink.name;
                }
            }
            return "";
        }
        /// <summary>
        /// Get Selected Object by mouse down.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool GetSelectObject(MouseEventArgs e)
        {
            try
            {
                // Finds the first object whose icon square contains the mouse point.
                // Rectangle.Contains leaves out the right and bottom edges, so a 32 pixel icon at
                // x 100 covers x 100 to 131.
                Point point = new Point(e.X, e.Y);
                // The type is reset first, so a false result always leaves NONE.
                m_componentType = SiteMapEditor.ObjectIndex.NONE;
                // The order of the checks decides which object wins when icons overlap: cameras,
                // sensors, switches, site indicators, go-to buttons, presets, audio, transmitters,
                // global indicators, motion and video views. Lines, rectangles and text labels
                // cannot be selected.
                foreach (XMLCameraObj camera in m_cameraObj)
                {
                    Rectangle regionRect = new Rectangle(camera.locationX, camera.locationY, camera.size, camera.size);
                    if (regionRect.Contains(point))
                    {
                        m_componentType = SiteMapEditor.ObjectIndex.CAMERA;
                        m_currentCameraObj = camera;
                        return true;
                    }
                }
                foreach (SensorObj sensor in m_sensorObj)
                {
                    Rectangle regionRect = new Rectangle(sensor.locationX, sensor.locationY, sensor.size, sensor.size);
                    if (regionRect.Contains(point))
                    {
                        m_componentType = SiteMapEditor.ObjectIndex.SENSOR;
                        m_currentSensorObj = sensor;
                        return true;
                    }
                }
                foreach (SwitchObj switchobj in m_switchObj)
                {
                    Rectangle regionRect = new Rectangle(switchobj.locationX, switchobj.locationY, switchobj.size, switchobj.size);
                    if (regionRect.Contains(point))
                    {
                        m_componentType = SiteMapEditor.ObjectIndex.SWITCH;
                        m_currentSwitchObj = switchobj;
                        return true;
                    }
                }
                foreach (SensorObj sensorgroup in m_siteIndicatorObj)
                {
                    Rectangle regionRect = new Rectangle(sensorgroup.locationX, sensorgroup.locationY, sensorgroup.size, sensorgroup.size);
                    if (regionRect.Contains(point))
                    {
                        // Site indicators report GLOBAL_SENSOR and are kept in m_currentGlobalS,
                        // separate from the global indicators checked further down.
                        m_componentType = SiteMapEditor.ObjectIndex.GLOBAL_SENSOR;
                        m_currentGlobalS = sensorgroup;
                        return true;
                    }
                }
                foreach (GoToObj goToObj in m_goToObj)
                {
                    Rectangle regionRect = new Rectangle(goToObj.locationX, goToObj.locationY, goToObj.size, goToObj.size);
                    if (regionRect.Contains(point))
                    {
                        m_componentType = SiteMapEditor.ObjectIndex.GO_TO;
                        m_currentGoToObj = goToObj;
                        return true;
                    }
                }
                foreach (PresetPointObj presetpoint in m_presetObj)
                {
                    Rectangle regionRect = new Rectangle(presetpoint.location.X, presetpoint.location.Y, presetpoint.size, presetpoint.size);
                    if (regionRect.Contains(point))
                    {
                        m_componentType = SiteMapEditor.ObjectIndex.PRESET_POINT;
                        m_currentPresetObj = presetpoint;
                        return true;
                    }
                }
                foreach (AudioObj audio in m_audioObj)
                {
                    Rectangle regionRect = new Rectangle(audio.locationX, audio.locationY, audio.size, audio.size);
                    if (regionRect.Contains(point))
                    {
                        // Here type 1 is treated as PA and every other type as a speaker. This
                        // test differs from ReDraw, which treats type 2 as reception and
                        // everything else as PA.
                        if (audio.type == 1)
                        {
                            m_componentType = SiteMapEditor.ObjectIndex.PA;
                        }
                        else
                        {
                            m_componentType = SiteMapEditor.ObjectIndex.SPEAKER;
                        }
                        m_currentAudioObj = audio;
                        return true;
                    }
                }
                foreach (SensorObj transmitterLabel in m_transmitterObj)
                {
                    Rectangle regionRect = new Rectangle(transmitterLabel.locationX, transmitterLabel.locationY, transmitterLabel.size, transmitterLabel.size);
                    if (regionRect.Contains(point))
                    {
                        m_componentType = SiteMapEditor.ObjectIndex.TRANSMITTER;
                        m_currentTransmitterLabelObj = transmitterLabel;
                        return true;
                    }
                }
                foreach (SensorObj globalIndicator in m_globalIndicatorObj)
                {
                    Rectangle regionRect = new Rectangle(globalIndicator.locationX, globalIndicator.locationY, globalIndicator.size, globalIndicator.size);
                    if (regionRect.Contains(point))
                    {
                        m_componentType = SiteMapEditor.ObjectIndex.GLOBAL_INDICATOR;
                        m_currentGlobalIndicatorObj = globalIndicator;
                        m_currentGlobalIndicatorObj.alarmList = globalIndicator.alarmList;

                        return true;
                    }
                }
                foreach (SensorObj motion in m_motionObj)
                {
                    Rectangle regionRect = new Rectangle(motion.locationX, motion.locationY, motion.size, motion.size);
                    if (regionRect.Contains(point))
                    {
                        m_componentType = SiteMapEditor.ObjectIndex.MOTION;
                        // Motion objects share m_currentSensorObj with sensors. Only
                        // m_componentType tells the two apart.
                        m_currentSensorObj = motion;
                        return true;
                    }
                }
                foreach (XMLVideoViewObj xmlVideoView in m_xmlVideoView)
                {
                    Rectangle videoViewImage = new Rectangle(xmlVideoView.location.X, xmlVideoView.location.Y, xmlVideoView.size, xmlVideoView.size);
                    if (videoViewImage.Contains(point))
                    {
                        m_componentType = SiteMapEditor.ObjectIndex.VIDEO_VIEW;
                        m_currentXMLVideoViewObj = xmlVideoView;
                        return true;
                    }
                }
                // No hit leaves every m_current field holding its earlier value.
                return false;
            }
            catch (Exception ex)
            {
                // Any exception during hit testing is logged and counts as no selection.
                // m_componentType may already have been reset to NONE.
                AsyncLogWriter.logCatch(this, ex);
                return false;
            }
        }
        #endregion
        #endregion

        #region Handle Event
        private void SiteMapViewer_Shown(object sender, EventArgs e)
        {
            // The Graphics for the picture box is created once the form is shown and kept in
            // m_graphics for later drawing.
            m_graphics = SiteMapPictureBox.CreateGraphics();
            m_paForm.RefreshWaveList();

            // the fix-site-map button shows its state's picture too
            lock (m_lockImage)
            {
                // The fix-site-map button's checked state and icon are both set from
                // m_isFixSiteMap while m_lockImage is held. Image 1 of imageList_small means fixed
                // and image 0 means not fixed.
                if (m_isFixSiteMap == true)
                {
                    fixSiteMapToolStripButton.Checked = true;
                    fixSiteMapToolStripButton.Image = imageList_small.Images[1];
                }
                else
                {
                    fixSiteMapToolStripButton.Checked = false;
                    fixSiteMapToolStripButton.Image = imageList_small.Images[0];
                }
            }
        }

        private void PresetPoint_ClickEvent(PresetPointObj pp)
        {
            bool isMouseUpOnPP = false;
            // Only active presets react. An inactive preset changes nothing and causes no repaint.
            if (pp.active)
            {
                isMouseUpOnPP = true;
                // The preset event is raised only when the preset's camera is currently connected
                // and there is at least one subscriber. The selection image below is updated
                // either way.
                if (CheckIsConnectedCamera(pp.siteID, pp.cameraID) && OnPresetPointClickEvent != null)
                {
                    OnPresetPointClickEvent(this, pp.siteID, pp.cameraID, pp.id);
                }

                // The clicked preset gets image 2 and any other preset showing image 2 goes back
                // to 0, so at most one preset in the list is marked as selected.
                foreach (PresetPointObj tempPP in m_presetObj)
                {
                    if (tempPP == pp)
                    {
                        pp.imageID = 2;
                    }
                    else if (tempPP.imageID == 2)
                    {
                        tempPP.imageID = 0;
                    }
                }
            }
            // The repaint makes the new selection image visible. It runs only for an active
            // preset.
            if (isMouseUpOnPP)
            {
                RefreshSiteMapPictureBox();
            }
        }

        /// <summary>
        /// flashing effect
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlarmFlashingTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the work runs and restarted in finally, so ticks never
            // overlap and flashing continues even after an exception.
            alarmFlashingTimer.Stop();
            try
            {
                // If m_currentSensorObj is null or the flashing work throws, the empty catch drops
                // the error and this tick does nothing.
                SensorAlarmFlashing(m_currentSensorObj.imageID + 10, m_currentSensorObj.imageID + 20);
            }
            catch
            {

            }
            finally
            {
                alarmFlashingTimer.Start();
            }
        }

        /// <summary>
        /// mod for flashing effect
        /// </summary>
        /// <returns></returns>
        private bool SensorAlarmFlashing(int dim, int red)
        {
            int i;
            bool result = false;

            // Each call moves every triggering object to the other of its two image indexes, so
            // repeated ticks make it flash. Sensors with exactly one alarm and no special type
            // alternate between the +50 form and the +SENSOR_TYPE form of their remainder.
            for (i = 0; i < m_triggeringSensor.Count; i++)
            {
                SensorObj sensor = (SensorObj)m_triggeringSensor[i];
                // Sensors with more than one alarm, or with a special type, alternate between the
                // +20 form and the +SENSOR_TYPE form.
                if (sensor.alarmList.Count == 1 && sensor.specialType == SensorObj.SpecialType.NONE)
                {
                    //image mod;
                    if (sensor.imageID != sensor.imageID % SENSOR_TYPE + 50)
                    {
                        //image mod;
                        sensor.imageID = sensor.imageID % SENSOR_TYPE + 50;
                    }
                    else
                    {
                        //image mod;
                        sensor.imageID = sensor.imageID % SENSOR_TYPE + SENSOR_TYPE;
                    }
                }
                else
                {
                    // Every other triggering sensor uses the same rule with
                    // 20 as the upper offset in place of 50.
                    if (sensor.imageID != sensor.imageID % SENSOR_TYPE + 20)
                    {
                        //image mod;
                        sensor.imageID = sensor.imageID % SENSOR_TYPE + 20;
                    }
                    else
                    {
                        //image mod;
                        sensor.imageID = sensor.imageID % SENSOR_TYPE + SENSOR_TYPE;
                    }
                }
                // result records that at least one object changed, so the map is repainted once at
                // the end rather than once per object.
                result = true;
            }

            for (i = 0; i < m_triggeringMotion.Count; i++)
            {
                // Because any integer remainder by 1 is 0, a motion object's image alternates
                // between exactly 2 and 1. For example, 1 becomes 2, and then 2 becomes 1.
                SensorObj sensor = (SensorObj)m_triggeringMotion[i];
                //image mod;
                if (sensor.imageID != sensor.imageID % 1 + 2)
                {
                    //image mod;
                    sensor.imageID = sensor.imageID % 1 + 2;
                }
                else
                {
                    //image mod;
                    sensor.imageID = sensor.imageID % 1 + 1;
                }
                result = true;
            }

            for (i = 0; i < m_triggeringVideoLoss.Count; i++)
            {
                // A video-loss camera first returns to its base remainder. On the next tick it
                // moves to +33 if its camera is connected or +44 if not, so it flashes between
                // base and alarm images. ReDraw leaves these cameras out of its watching change.
                XMLCameraObj camera = (XMLCameraObj)m_triggeringVideoLoss[i];
                //image mod;
                if (camera.imageID != camera.imageID % CAMERA_TYPE)
                {
                    //image mod;
                    camera.imageID = camera.imageID % CAMERA_TYPE;
                }
                else
                {
                    // Connection is checked again on each tick, so a camera that connects or
                    // disconnects while flashing switches between the +33 and +44 images.
                    if (CheckIsConnectedCamera(camera.siteID, camera.cameraID))
                    {
                        //image mod;
                        camera.imageID = camera.imageID % CAMERA_TYPE + 33;
                    }
                    else
                    {
                        //image mod;
                        camera.imageID = camera.imageID % CAMERA_TYPE + 44;
                    }
                }
                result = true;
            }

            for (i = 0; i < m_siteIndicatorObj.Count; i++)
            {
                SensorObj sensorGroup = (SensorObj)m_siteIndicatorObj[i];
                // Only indicators whose sensorID is 2, 3 or 5 flash, alternating between sensorID
                // and 1. For example, sensorID 3 gives 3, 1, 3 and so on. ReDraw sets these image
                // indexes again on each paint.
                if(sensorGroup.sensorID == 2 || sensorGroup.sensorID == 3 || sensorGroup.sensorID == 5)
                {
                    if (sensorGroup.imageID != sensorGroup.sensorID)
                    {
                        sensorGroup.imageID = sensorGroup.sensorID;
                    }
                    else
                    {
                        sensorGroup.imageID = sensorGroup.imageID % 1 + 1;
                    }
                    result = true;
                }
            }

            // Global indicators use the same sensorID-based rule as site indicators.
            foreach (SensorObj sensorGroup in m_globalIndicatorObj)
            {
                if (sensorGroup.sensorID == 2 || sensorGroup.sensorID == 3 || sensorGroup.sensorID == 5)
                {
                    if (sensorGroup.imageID != sensorGroup.sensorID)
                    {
                        sensorGroup.imageID = sensorGroup.sensorID;
                    }
                    else
                    {
                        sensorGroup.imageID = sensorGroup.imageID % 1 + 1;
                    }
                    result = true;
                }
            }

            // The map is repainted only when some object changed. With empty trigger lists and no
            // matching indicators nothing is redrawn.
            if (result == true)
            {
                RefreshSiteMapPictureBox();
            }
            return result;
        }

        private void SwitchClick()
        {
            bool isMouseUpOnSwitch = false;
            // Only an active switch sends a command. An inactive switch gets no event and no
            // repaint.
            if (m_currentSwitchObj.active)
            {
                isMouseUpOnSwitch = true;
                // An imageID equal to its own remainder by SWITCH_TYPE is taken as the base state
                // and raises the event with true. Any higher index raises it with false. When
                // there are no subscribers, only the repaint happens.
                if (m_currentSwitchObj.imageID == m_currentSwitchObj.imageID % SWITCH_TYPE)              //image mod;
                {
                    if (OnSwitchClickEvent != null)
                    {
                        // The switch id is narrowed to short for the event.
                        OnSwitchClickEvent(this, m_currentSwitchObj.siteID, (short)m_currentSwitchObj.switchID, true);
                    }
                }
                else
                {
                    if (OnSwitchClickEvent != null)
                    {
                        OnSwitchClickEvent(this, m_currentSwitchObj.siteID, (short)m_currentSwitchObj.switchID, false);
                    }
                }
                if (isMouseUpOnSwitch)
                {
                    RefreshSiteMapPictureBox();
                }
            }
        }

        /// <summary>
        /// enter the site map again, switch to site map you want to switch to
        /// </summary>
        private void GoToObject_ClickEvent()
        {
            // Loads the map whose id is stored in the selected go-to object's linkTo, so
            // m_currentGoToObj must already be set by GetSelectObject.
            SetSiteMapID(m_currentGoToObj.linkTo);
        }

        #endregion
    }//SiteMapViewer in SiteMapCtrl
}//namespace VV.SiteMapCtrl
