/*
 * Turns the release of a mouse press on the site map picture box into an edit of the map's
 * component lists. The release point is shifted by m_adjustPoint and clamped inside the picture
 * box. The handler then branches on m_componentType and m_editMode to move the current object,
 * create a new one, or confirm and remove one. Adds raise m_componentCount and confirmed deletes
 * lower it. Cameras, plain sensors, switches and motion objects also reserve or hand back ids
 * through paired index calls. The picture box is repainted at the end, and any exception is logged
 * rather than rethrown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace VV.SiteMapCtrl
{
    public partial class SiteMapEditor : System.Windows.Forms.Form
    {
        #region Private method
        /// <summary>
        /// Handles MouseUp on the map picture box and works only when m_isMouseDown is true. Nearly
        /// every branch reads and writes form fields: the m_current* object chosen earlier, the
        /// m_*Obj lists, m_componentCount, m_CameraName and m_rectangle. Add branches usually
        /// create a fresh object from the clamped point and the current object's image. Edit
        /// branches move the current object in place. Delete branches ask for confirmation in a
        /// Yes/No box and then remove the object. The body runs inside a try block, so a failure in
        /// any branch is logged and the form stays open.
        /// </summary>
        private void siteMapPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The flag is cleared before anything else. A second MouseUp without a new press
                // is therefore ignored, and an exception later in the handler still leaves the
                // flag cleared.
                if (m_isMouseDown)
                {
                    m_isMouseDown = false;
                    // A right-button release returns here, after the flag has been cleared, so no
                    // move, add or delete happens and the picture box is not refreshed.
                    if (m_isRightClick)
                    {
                        return;
                    }

                    // m_MouseEndPoint keeps the raw release position. The local copy below is
                    // adjusted and clamped and is the value used for object locations.
                    this.m_MouseEndPoint = new Point(e.X, e.Y);
                    Point mouseEndPoint = new Point(e.X, e.Y);
                    // Subtracting m_adjustPoint converts the pointer position into the position
                    // the object is stored at. For example, a release at (120, 80) with
                    // m_adjustPoint (8, 5) gives (112, 75). The line and rectangle edit branches
                    // add m_adjustPoint back when they work out their drag offset.
                    mouseEndPoint.X -= this.m_adjustPoint.X;
                    mouseEndPoint.Y -= this.m_adjustPoint.Y;
                    // X is kept within 0 to Width minus m_objectSize.X, so the object stays fully
                    // inside the box. With a width of 800 and an object width of 32, the largest X
                    // is 768: an adjusted X of 790 becomes 768, and -6 becomes 0.
                    if (mouseEndPoint.X > this.siteMapPictureBox.Width - this.m_objectSize.X)
                    {
                        mouseEndPoint.X = this.siteMapPictureBox.Width - this.m_objectSize.X;
                    }
                    else
                    {
                        if (mouseEndPoint.X < 0)
                        {
                            mouseEndPoint.X = 0;
                        }
                    }
                    // The largest Y is Height minus m_objectSize.Y, computed the same way as for
                    // X. At the top, any Y smaller than m_nameSpace is replaced by the fixed value
                    // 10. For example, with m_nameSpace 20, a Y of 15 becomes 10.
                    if (mouseEndPoint.Y > this.siteMapPictureBox.Height - this.m_objectSize.Y)
                    {
                        mouseEndPoint.Y = this.siteMapPictureBox.Height - this.m_objectSize.Y;
                    }
                    else
                    {
                        if (mouseEndPoint.Y < this.m_nameSpace)
                        {
                            mouseEndPoint.Y = 10;
                        }
                    }
                    // m_rectangle follows the clamped point for every type except lines and
                    // rectangles. Those two work from their own start and end points and from the
                    // raw release position.
                    if (this.m_componentType != SiteMapEditor.ObjectIndex.LINE && this.m_componentType != SiteMapEditor.ObjectIndex.RECT)
                    {
                        this.m_rectangle.Location = new Point(mouseEndPoint.X, mouseEndPoint.Y);
                    }
                    // The translated prefix is built once and extended by whichever Delete branch
                    // runs, with the object's name and optional reference. The translated title is
                    // reused for every confirmation box and for the auto-hiding "maximum reached"
                    // messages.
                    string delete = LangTranslationLib.LangTranslator.Translate("Do you want to delete ");
                    string deleteTitle = LangTranslationLib.LangTranslator.Translate("siteMAP editor");
                    // Each component type is dispatched on first, then on the edit mode. A mode
                    // that a type's inner switch does not list falls through with no change, and
                    // the handler still reaches the refresh at the end.
                    switch (this.m_componentType)
                    {
                        case SiteMapEditor.ObjectIndex.CAMERA:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Delete:
                                    // A camera is deleted only when it is in m_cameraObj. When
                                    // showReference is set, the prompt names it with its
                                    // reference, for example "Do you want to delete Gate(S1-3)?".
                                    // Otherwise only the name is shown.
                                    if (this.m_cameraObj.Contains(this.m_currentCameraObj))
                                    {
                                        if (this.m_currentCameraObj.showReference)
                                        {
                                            delete = delete + this.m_currentCameraObj.cameraName + "(" + this.m_currentCameraObj.siteShortFont + "-" + this.m_currentCameraObj.cameraID.ToString() + ")?";
                                        }
                                        else
                                        {
                                            delete = delete + this.m_currentCameraObj.cameraName + "?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            // AddCamIndex is given the site and camera id before
                                            // the camera is removed from the list. This mirrors
                                            // the DeleteCamIndex call made when a camera is added,
                                            // so ids taken on add are handed back on delete.
                                            this.AddCamIndex(this.m_currentCameraObj.siteID, this.m_currentCameraObj.cameraID);
                                            this.m_cameraObj.Remove(this.m_currentCameraObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    // The current camera's location is updated even when no new
                                    // camera is created. The template object therefore follows the
                                    // last release point.
                                    this.m_currentCameraObj.locationX = mouseEndPoint.X;
                                    this.m_currentCameraObj.locationY = mouseEndPoint.Y;
                                    // A camera is created only when m_isNew is set and
                                    // CheckMaximumComponentsAchieve returns true. A result of -1
                                    // from GetNewCamNo means no number is left for the site, and
                                    // the user gets an auto-hiding notice instead of a new camera.
                                    if ((this.m_isNew && this.CheckMaximumComponentsAchieve()))
                                    {
                                        if (this.GetNewCamNo(this.m_siteID) == -1)
                                        {
                                            AutoHideMessageBox camIsFullMsg = new AutoHideMessageBox(this.Location, this.Size, deleteTitle, LangTranslationLib.LangTranslator.Translate("Maximum camera component is achieved!"), 4, false);
                                            camIsFullMsg.Show();
                                        }
                                        else if (CheckMaximumComponentsAchieve())
                                        {
                                            // The new camera copies its position, image and size
                                            // from the current camera. Its site comes from
                                            // m_siteID rather than from the template.
                                            XMLCameraObj camera = new XMLCameraObj();
                                            camera.locationX = this.m_currentCameraObj.locationX;
                                            camera.locationY = this.m_currentCameraObj.locationY;
                                            camera.siteID = this.m_siteID;
                                            camera.siteShortFont = GetSiteShortForm(camera.siteID);
                                            // GetNewCamNo is called again here to get the id.
                                            // DeleteCamIndex is then given that same id, so it
                                            // must run after the id is read and before anything
                                            // else asks for a new number.
                                            camera.cameraID = this.GetNewCamNo(this.m_siteID);
                                            this.DeleteCamIndex(camera.siteID, camera.cameraID);
                                            camera.imageID = this.m_currentCameraObj.imageID;
                                            camera.size = this.m_currentCameraObj.size;
                                            // The name is looked up from the new id, and the final
                                            // id is then looked up again from that name. If the
                                            // second lookup returns a different id, that id is the
                                            // one stored in the list and in m_CameraName.
                                            camera.cameraName = this.m_siteMapManager.GetCameraName(camera.siteID.ToString(), camera.cameraID);
                                            camera.cameraID = this.m_siteMapManager.GetCameraIdByName(camera.siteID.ToString(), camera.cameraName); //for the case of digital camera
                                            // The camera is added to m_cameraObj before
                                            // m_CameraName is filled. m_CameraName records the
                                            // last camera added, and the preset point Add branch
                                            // uses it to link new preset points to a camera.
                                            this.m_cameraObj.Add(camera);
                                            this.m_CameraName.cameraID = camera.cameraID;
                                            this.m_CameraName.siteID = camera.siteID;
                                            // The test reads the template's cameraName, not the
                                            // new camera's. When the template name is empty, the
                                            // remembered name joins the short form and the id with
                                            // no separator: short form "S1" and id 3 give "S13".
                                            if (this.m_currentCameraObj.cameraName != "")
                                            {
                                                this.m_CameraName.cameraName = camera.cameraName;
                                            }
                                            else
                                            {
                                                this.m_CameraName.cameraName = camera.siteShortFont + camera.cameraID.ToString();
                                            }
                                            this.m_componentCount++;
                                        }
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentCameraObj.locationX = mouseEndPoint.X;
                                    this.m_currentCameraObj.locationY = mouseEndPoint.Y;
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.SENSOR:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Add:
                                    {
                                        // As with cameras, the template sensor's location follows
                                        // the release point whether or not a new sensor is
                                        // created.
                                        this.m_currentSensorObj.locationY = mouseEndPoint.Y;
                                        this.m_currentSensorObj.locationX = mouseEndPoint.X;
                                        if (this.m_isNew)
                                        {
                                            // Only sensors whose specialType is NONE need a free
                                            // sensor id. The "maximum reached" notice appears only
                                            // when such a sensor's site has no id left
                                            // (GetNewSensorID returns -1). Sensors of any other
                                            // special type skip this check.
                                            if (this.m_currentSensorObj.specialType == SensorObj.SpecialType.NONE && this.GetNewSensorID(this.m_siteID) == -1)
                                            {
                                                AutoHideMessageBox sensorIsFullMsg = new AutoHideMessageBox(this.Location, this.Size, deleteTitle, LangTranslationLib.LangTranslator.Translate("Maximum sensor components is achieved, please select another sensor type!"), 4, false);
                                                sensorIsFullMsg.Show();
                                            }
                                            else
                                            {
                                                // The new sensor still needs
                                                // CheckMaximumComponentsAchieve to return true. If
                                                // it returns false, nothing is added and no message
                                                // is shown.
                                                if (CheckMaximumComponentsAchieve())
                                                {
                                                    SensorObj sensor = new SensorObj();
                                                    sensor.locationX = this.m_currentSensorObj.locationX;
                                                    sensor.locationY = this.m_currentSensorObj.locationY;
                                                    sensor.siteID = this.m_siteID;
                                                    sensor.imageID = this.m_currentSensorObj.imageID;
                                                    sensor.siteShortFont = GetSiteShortForm(this.m_siteID);

                                                    sensor.specialType = this.m_currentSensorObj.specialType;

                                                    // Only NONE sensors are given an id and reserve it
                                                    // through DeleteSensorIndex. A special-type sensor
                                                    // keeps whatever sensorID the new SensorObj starts
                                                    // with.
                                                    if (sensor.specialType == SensorObj.SpecialType.NONE)
                                                    {
                                                        sensor.sensorID = this.GetNewSensorID(this.m_siteID);
                                                        this.DeleteSensorIndex(sensor.siteID, sensor.sensorID);
                                                    }
                                                    // The sensor goes into m_sensorObj after its id is
                                                    // set, so the list never holds a NONE sensor that
                                                    // has no id.
                                                    this.m_sensorObj.Add(sensor);
                                                    this.m_componentCount++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentSensorObj.locationY = mouseEndPoint.Y;
                                    this.m_currentSensorObj.locationX = mouseEndPoint.X;
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_sensorObj.Contains(this.m_currentSensorObj))
                                    {
                                        // Without showReference, the prompt shows only the name.
                                        // With it, the suffix depends on specialType: NONE shows
                                        // the short form and numeric id, for example "(S1-7)".
                                        // Each listed special type shows a fixed tag after the
                                        // short form.
                                        if (!this.m_currentSensorObj.showReference)
                                        {
                                            delete = delete + this.m_currentSensorObj.name + "?";
                                        }
                                        else
                                        {
                                            if (this.m_currentSensorObj.specialType == SensorObj.SpecialType.NONE)
                                                delete = delete + this.m_currentSensorObj.name + "(" + this.m_currentSensorObj.siteShortFont + "-" + this.m_currentSensorObj.sensorID.ToString() + ")?";
                                            else if (this.m_currentSensorObj.specialType == SensorObj.SpecialType.ARM_DISARM)
                                                delete = delete + this.m_currentSensorObj.name + "(" + this.m_currentSensorObj.siteShortFont + "-AD) ?";
                                            else if (this.m_currentSensorObj.specialType == SensorObj.SpecialType.POWER_FAILURE)
                                                delete = delete + this.m_currentSensorObj.name + "(" + this.m_currentSensorObj.siteShortFont + "-PF)?";
                                            else if (this.m_currentSensorObj.specialType == SensorObj.SpecialType.SECURITY_SWITCH)
                                                delete = delete + this.m_currentSensorObj.name + "(" + this.m_currentSensorObj.siteShortFont + "-SW) ?";
                                            else if (this.m_currentSensorObj.specialType == SensorObj.SpecialType.SYSTEM_TAMPER)
                                                delete = delete + this.m_currentSensorObj.name + "(" + this.m_currentSensorObj.siteShortFont + "-ST) ?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            // Only NONE sensors hand their id back through
                                            // AddSensorIndex. This matches the add branch, where
                                            // only NONE sensors reserve an id.
                                            if (this.m_currentSensorObj.specialType == SensorObj.SpecialType.NONE)
                                            {
                                                this.AddSensorIndex(this.m_currentSensorObj.siteID, this.m_currentSensorObj.sensorID);
                                            }
                                            this.m_sensorObj.Remove(this.m_currentSensorObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.SWITCH:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Add:
                                    // The template switch follows the release point in Add mode
                                    // even when no switch is created.
                                    this.m_currentSwitchObj.locationX = mouseEndPoint.X;
                                    this.m_currentSwitchObj.locationY = mouseEndPoint.Y;
                                    if (this.m_isNew)
                                    {
                                        // GetNewSwitchID returning -1 means the site has no switch
                                        // id left, and the user gets an auto-hiding notice.
                                        // Otherwise a switch is created if
                                        // CheckMaximumComponentsAchieve also returns true.
                                        if (this.GetNewSwitchID(this.m_siteID) == -1)
                                        {
                                            AutoHideMessageBox switchIsFullMsg = new AutoHideMessageBox(this.Location, this.Size, deleteTitle, LangTranslationLib.LangTranslator.Translate("Maximum switch components is achieved!"), 4, false);
                                            switchIsFullMsg.Show();
                                        }
                                        else
                                        {
                                            if (CheckMaximumComponentsAchieve())
                                            {
                                                SwitchObj switchObj = new SwitchObj();
                                                switchObj.locationX = mouseEndPoint.X;
                                                switchObj.locationY = mouseEndPoint.Y;
                                                switchObj.siteID = this.m_siteID;
                                                switchObj.siteShortFont = GetSiteShortForm(this.m_siteID);
                                                // The id is read from GetNewSwitchID again here. It
                                                // is reserved with DeleteSwitchIndex only after the
                                                // switch has been added to m_switchObj, unlike
                                                // cameras, which are reserved before being added.
                                                switchObj.switchID = this.GetNewSwitchID(this.m_siteID);
                                                switchObj.imageID = this.m_currentSwitchObj.imageID;
                                                this.m_switchObj.Add(switchObj);
                                                this.DeleteSwitchIndex(switchObj.siteID, switchObj.switchID);
                                                this.m_componentCount++;
                                            }
                                        }
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentSwitchObj.locationX = mouseEndPoint.X;
                                    this.m_currentSwitchObj.locationY = mouseEndPoint.Y;
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_switchObj.Contains(this.m_currentSwitchObj))
                                    {
                                        // With showReference set, the prompt shows the switch
                                        // name, short form and id, for example "Door(S1-2) ?".
                                        // Otherwise only the name is shown.
                                        if (!this.m_currentSwitchObj.showReference)
                                        {
                                            delete = delete + this.m_currentSwitchObj.switchName + "?";
                                        }
                                        else
                                        {
                                            delete = delete + this.m_currentSwitchObj.switchName + "(" + this.m_currentSwitchObj.siteShortFont + "-" + this.m_currentSwitchObj.switchID.ToString() + ") ?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            // The switch's id is handed back through
                                            // AddSwitchIndex before the switch is removed from the
                                            // list, reversing the DeleteSwitchIndex call made on
                                            // add.
                                            this.AddSwitchIndex(this.m_currentSwitchObj.siteID, this.m_currentSwitchObj.switchID);
                                            this.m_switchObj.Remove(this.m_currentSwitchObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.PRESET_POINT:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    // The location is assigned as one Point here, where most other
                                    // types set locationX and locationY separately.
                                    this.m_currentPresetP.location = mouseEndPoint;
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    // Preset points have no id pool. Adding one needs
                                    // CheckMaximumComponentsAchieve to return true and m_isNew to
                                    // be set, and the preset is linked to a camera through
                                    // m_CameraName.
                                    if ((this.CheckMaximumComponentsAchieve() && this.m_isNew))
                                    {
                                        PresetPointObj presetPointObj = new PresetPointObj();
                                        presetPointObj.location = mouseEndPoint;

                                        // If the remembered camera is no longer in m_cameraObj,
                                        // for example after it was deleted, m_CameraName is
                                        // replaced by a new XMLCameraObj before the siteID test
                                        // below.
                                        if (!this.m_cameraObj.Contains(this.m_CameraName))
                                        {
                                            this.m_CameraName = new XMLCameraObj();
                                        }
                                        // When m_CameraName has site 0, every camera is scanned,
                                        // and each one on the current site overwrites
                                        // m_CameraName. The last match wins. For example, site 2
                                        // cameras with ids 1 then 4 leave id 4. An unnamed camera
                                        // gets the short form, a hyphen and the id, such as
                                        // "S1-4".
                                        if (this.m_CameraName.siteID == 0)
                                        {
                                            foreach (XMLCameraObj camera in this.m_cameraObj)
                                            {
                                                if (camera.siteID == this.m_siteID)
                                                {
                                                    this.m_CameraName = new XMLCameraObj();

                                                    if (camera.cameraName == string.Empty)
                                                        this.m_CameraName.cameraName = camera.siteShortFont + "-" + camera.cameraID.ToString();
                                                    else
                                                        this.m_CameraName.cameraName = camera.cameraName;

                                                    this.m_CameraName.siteID = camera.siteID;
                                                    this.m_CameraName.cameraID = camera.cameraID;
                                                }
                                            }
                                        }
                                        // The preset takes its camera and site from m_CameraName.
                                        // If the scan found no camera on this site, the preset
                                        // gets whatever ids m_CameraName held.
                                        presetPointObj.cameraID = m_CameraName.cameraID;
                                        presetPointObj.siteID = m_CameraName.siteID;
                                        presetPointObj.imageID = m_currentPresetP.imageID;
                                        presetPointObj.size = this.m_currentPresetP.size;
                                        this.m_presetObj.Add(presetPointObj);
                                        this.m_componentCount++;
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_presetObj.Contains(this.m_currentPresetP))
                                    {
                                        if (!this.m_currentPresetP.showReference)
                                        {
                                            delete = delete + this.m_currentPresetP.name + "?";
                                        }
                                        else
                                        {
                                            // The reference form of the prompt uses the preset's
                                            // camera name and its own id, for example
                                            // "Pos1(Gate-2) ?". Other types use the site short
                                            // form here instead.
                                            delete = delete + this.m_currentPresetP.name + "(" + this.m_currentPresetP.cameraName + "-" + this.m_currentPresetP.id.ToString() + ") ?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_presetObj.Remove(this.m_currentPresetP);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.LINE:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    {
                                        LineObj newLineObj = new LineObj();
                                        // The drag offset adds m_adjustPoint back, so it equals
                                        // the raw release position minus m_MouseIniPoion unless
                                        // clamping changed the point. For example, a start of
                                        // (100, 100), a release of (130, 90) and an adjustment of
                                        // (5, 5) give an offset of (30, -10).
                                        int offsetX = mouseEndPoint.X + this.m_adjustPoint.X - this.m_MouseIniPoion.X;
                                        int offsetY = mouseEndPoint.Y + this.m_adjustPoint.Y - this.m_MouseIniPoion.Y;
                                        // Both endpoints of m_currentLine are moved by the same
                                        // offset, so the line keeps its length and angle.
                                        this.m_currentLine.endpoint.X += offsetX;
                                        this.m_currentLine.endpoint.Y += offsetY;
                                        this.m_currentLine.startPoint.X += offsetX;
                                        this.m_currentLine.startPoint.Y += offsetY;
                                        // An unselected copy of the moved line is appended to
                                        // m_lineObj and becomes m_currentLine. The line that was
                                        // current before is not removed by this branch.
                                        newLineObj.startPoint = this.m_currentLine.startPoint;
                                        newLineObj.endpoint = this.m_currentLine.endpoint;
                                        newLineObj.isSelected = false;
                                        newLineObj.color = this.m_currentLine.color;
                                        newLineObj.Width = this.m_currentLine.Width;
                                        newLineObj.style = this.m_currentLine.style;
                                        this.m_lineObj.Add(newLineObj);
                                        this.m_currentLine = newLineObj;
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    {
                                        // The end point is the raw release position, with neither
                                        // the m_adjustPoint shift nor clamping. The line is kept
                                        // only if it spans more than 10 pixels on at least one
                                        // axis and CheckMaximumComponentsAchieve returns true. For
                                        // example, from (50, 50), a release at (58, 57) is
                                        // dropped, but (62, 50) is kept.
                                        this.m_currentLine.endpoint = new Point(e.X, e.Y);
                                        if ((Math.Abs(this.m_currentLine.startPoint.X - this.m_currentLine.endpoint.X) > 10 || Math.Abs(this.m_currentLine.endpoint.Y - this.m_currentLine.startPoint.Y) > 10) && this.CheckMaximumComponentsAchieve())
                                        {
                                            // Only a copy of the line is stored, so m_currentLine
                                            // can go on being reused for the next line the user
                                            // draws.
                                            LineObj newLineObj = new LineObj();
                                            newLineObj.endpoint = this.m_currentLine.endpoint;
                                            newLineObj.startPoint = this.m_currentLine.startPoint;
                                            newLineObj.color = this.m_currentLine.color;
                                            newLineObj.Width = this.m_currentLine.Width;
                                            newLineObj.style = this.m_currentLine.style;
                                            this.m_lineObj.Add(newLineObj);
                                            this.m_componentCount++;
                                        }
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    {
                                        // The line prompt does not name the line; it adds a
                                        // translated "this line?" to the prefix. On Yes the line
                                        // is removed and the count is lowered. On No,
                                        // m_currentLine is appended to m_lineObj.
                                        delete += LangTranslationLib.LangTranslator.Translate("this line?");
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_lineObj.Remove(this.m_currentLine);
                                            this.m_componentCount--;
                                        }
                                        else
                                        {
                                            this.m_lineObj.Add(this.m_currentLine);
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.TEXT:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    // The label is moved to the clamped point. The whole label is
                                    // stored in m_textObj, so no coordinates are copied.
                                    this.m_currentText.Location = mouseEndPoint;
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    {
                                        // The new label copies the font, colour and position of
                                        // the current text. It joins m_textObj only if the
                                        // properties dialog closes with OK.
                                        this.m_currentText.Location = mouseEndPoint;
                                        Label newText = new Label();
                                        newText.AutoSize = true;
                                        newText.Font = this.m_currentText.Font;
                                        newText.ForeColor = this.m_currentText.ForeColor;
                                        newText.Location = this.m_currentText.Location;

                                        // The dialog is disposed when the using block ends, and
                                        // m_textPropertiesForm keeps a reference to it after that
                                        // point. Its delete and close events are connected to this
                                        // form's handlers before it is shown modally.
                                        using (TextProperties textPropertiesForm = new TextProperties())
                                        {
                                            this.m_textPropertiesForm = textPropertiesForm;
                                            this.m_textPropertiesForm.OnTextDeleteEvent += new TextProperties.TextDeleteEvent(m_textPropertiesForm_OnTextDeleteEvent);
                                            this.m_textPropertiesForm.OnTextPropertiesFormCloseEvent += new TextProperties.TextPropertiesFormCloseEvent(m_textPropertiesForm_OnTextPropertiesFormCloseEvent);
                                            // The dialog is placed from the screen mouse position,
                                            // and CalculatePropertiesFormPosition is also given
                                            // the dialog's size.
                                            this.m_textPropertiesForm.Location = CalculatePropertiesFormPosition(Control.MousePosition, m_textPropertiesForm.Width, m_textPropertiesForm.Height);
                                            // The new label is handed to the dialog, with true as
                                            // the second argument. The text the user types is set
                                            // on that label before it is added.
                                            this.m_textPropertiesForm.SetTextObj(newText, true);
                                            if (this.m_textPropertiesForm.ShowDialog() == DialogResult.OK)
                                            {
                                                this.m_textObj.Add(newText);
                                                this.m_componentCount++;
                                            }
                                        }
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_textObj.Contains(this.m_currentText))
                                    {
                                        // The text prompt shows the label's current text after a
                                        // translated "text: ", for example "Do you want to delete
                                        // text: Lobby?".
                                        delete = delete + LangTranslationLib.LangTranslator.Translate("text: ") + this.m_currentText.Text + "?";
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_textObj.Remove(this.m_currentText);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.PA:
                        // PA and speaker objects share one branch, m_audioObj and
                        // m_currentAudioObj. The kind is told apart only by the type copied from
                        // the template on add.
                        case SiteMapEditor.ObjectIndex.SPEAKER:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentAudioObj.locationY = mouseEndPoint.Y;
                                    this.m_currentAudioObj.locationX = mouseEndPoint.X;
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    // Audio objects have no id pool. A new one copies its image
                                    // and type from the template, takes the current site and its
                                    // short form, and is added when CheckMaximumComponentsAchieve
                                    // returns true and m_isNew is set.
                                    if ((this.CheckMaximumComponentsAchieve() && this.m_isNew))
                                    {
                                        AudioObj audio = new AudioObj();
                                        audio.locationX = mouseEndPoint.X;
                                        audio.locationY = mouseEndPoint.Y;
                                        audio.imageID = this.m_currentAudioObj.imageID;
                                        audio.type = this.m_currentAudioObj.type;
                                        audio.siteID = this.m_siteID;
                                        audio.siteShortFont = GetSiteShortForm(this.m_siteID);
                                        this.m_audioObj.Add(audio);
                                        this.m_componentCount++;
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_audioObj.Contains(this.m_currentAudioObj))
                                    {
                                        // The field is spelled showReferece on audio objects. With
                                        // it set, the prompt shows only the site short form in
                                        // brackets, since audio objects carry no id here.
                                        if (!this.m_currentAudioObj.showReferece)
                                        {
                                            delete = delete + this.m_currentAudioObj.name + "?";
                                        }
                                        else
                                        {
                                            delete = delete + this.m_currentAudioObj.name + "(" + this.m_currentAudioObj.siteShortFont + ") ?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_audioObj.Remove(this.m_currentAudioObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.RECT:
                            if (this.m_editMode == SiteMapEditor.EditMode.Add)
                            {
                                // The rectangle's corner comes from the raw release position. It
                                // is capped only at the picture box's width and height, with no
                                // lower bound at 0 and no m_adjustPoint shift.
                                this.m_currentRect.endpoint.X = e.X;
                                this.m_currentRect.endpoint.Y = e.Y;

                                if (e.X > siteMapPictureBox.Width)
                                    this.m_currentRect.endpoint.X = siteMapPictureBox.Width;
                                if (e.Y > siteMapPictureBox.Height)
                                    this.m_currentRect.endpoint.Y = siteMapPictureBox.Height;

                                // The size test is the same as for lines: more than 10 pixels on
                                // at least one axis. Creating a rectangle also needs
                                // CheckMaximumComponentsAchieve to return true and m_isNew to be
                                // set.
                                if ((Math.Abs(this.m_currentRect.endpoint.X - this.m_currentRect.startPoint.X) > 10 || Math.Abs(this.m_currentRect.endpoint.Y - this.m_currentRect.startPoint.Y) > 10) && (this.CheckMaximumComponentsAchieve() && this.m_isNew))
                                {
                                    LineObj newRectObj = new LineObj();
                                    // The corners are sorted so startPoint is the top-left and
                                    // endpoint the bottom-right, whichever way the user dragged.
                                    // For example, a start of (200, 150) and an end of (120, 180)
                                    // are stored as start (120, 150) and end (200, 180).
                                    newRectObj.endpoint.X = Math.Max(this.m_currentRect.endpoint.X, this.m_currentRect.startPoint.X);
                                    newRectObj.endpoint.Y = Math.Max(this.m_currentRect.startPoint.Y, this.m_currentRect.endpoint.Y);
                                    newRectObj.startPoint.X = Math.Min(this.m_currentRect.startPoint.X, this.m_currentRect.endpoint.X);
                                    newRectObj.startPoint.Y = Math.Min(this.m_currentRect.endpoint.Y, this.m_currentRect.startPoint.Y);
                                    newRectObj.color = this.m_currentRect.color;
                                    newRectObj.Width = this.m_currentRect.Width;
                                    newRectObj.style = this.m_currentRect.style;
                                    this.m_rectObj.Add(newRectObj);
                                    this.m_componentCount++;
                                }
                            }
                            else
                                if (this.m_editMode == SiteMapEditor.EditMode.Edit)
                                {
                                    // The drag offset is found the same way as for lines: the
                                    // clamped point plus m_adjustPoint, minus m_MouseIniPoion.
                                    // Both corners are moved by it.
                                    int offsetX = mouseEndPoint.X + this.m_adjustPoint.X - this.m_MouseIniPoion.X;
                                    int offsetY = mouseEndPoint.Y + this.m_adjustPoint.Y - this.m_MouseIniPoion.Y;
                                    this.m_currentRect.startPoint.X += offsetX;
                                    this.m_currentRect.startPoint.Y += offsetY;
                                    this.m_currentRect.endpoint.X += offsetX;
                                    this.m_currentRect.endpoint.Y += offsetY;
                                    // The moved rectangle is marked unselected before it is
                                    // copied. The copy is appended to m_rectObj and becomes
                                    // m_currentRect, and the earlier object is not removed by this
                                    // branch.
                                    this.m_currentRect.isSelected = false;
                                    LineObj newRectObj = new LineObj();
                                    newRectObj.endpoint = this.m_currentRect.endpoint;
                                    newRectObj.startPoint = this.m_currentRect.startPoint;
                                    newRectObj.color = this.m_currentRect.color;
                                    newRectObj.Width = this.m_currentRect.Width;
                                    newRectObj.style = this.m_currentRect.style;
                                    this.m_rectObj.Add(newRectObj);
                                    this.m_currentRect = newRectObj;
                                }
                                else
                                    if (this.m_editMode == SiteMapEditor.EditMode.Delete)
                                    {
                                        // On Yes, the rectangle is removed only if m_rectObj holds
                                        // it, and m_componentCount is lowered either way. On No,
                                        // m_currentRect is appended to m_rectObj.
                                        delete += LangTranslationLib.LangTranslator.Translate("this rectangle?");
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            if (this.m_rectObj.Contains(this.m_currentRect))
                                            {
                                                this.m_rectObj.Remove(this.m_currentRect);
                                            }
                                            this.m_componentCount--;
                                        }
                                        else
                                        {
                                            this.m_rectObj.Add(this.m_currentRect);
                                        }
                                    }
                            break;
                        case SiteMapEditor.ObjectIndex.GLOBAL_SENSOR:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentGlobalS.locationX = mouseEndPoint.X;
                                    this.m_currentGlobalS.locationY = mouseEndPoint.Y;
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    // A global sensor takes its image from m_currentGlobalS and
                                    // its site and short form from the current site. It gets no
                                    // sensor id and uses no index pool.
                                    if ((this.CheckMaximumComponentsAchieve() && this.m_isNew))
                                    {
                                        SensorObj sensorObj = new SensorObj();
                                        sensorObj.locationX = mouseEndPoint.X;
                                        sensorObj.locationY = mouseEndPoint.Y;
                                        sensorObj.imageID = this.m_currentGlobalS.imageID;
                                        sensorObj.siteID = this.m_siteID;
                                        sensorObj.siteShortFont = GetSiteShortForm(this.m_siteID);
                                        this.m_globalSensorObj.Add(sensorObj);
                                        this.m_componentCount++;
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_globalSensorObj.Contains(this.m_currentGlobalS))
                                    {
                                        // The global sensor prompt shows only the site short form
                                        // as its reference, for example "Do you want to delete
                                        // Alarm(S1) ?".
                                        if (!this.m_currentGlobalS.showReference)
                                        {
                                            delete = delete + this.m_currentGlobalS.name + "?";
                                        }
                                        else
                                        {
                                            delete = delete + this.m_currentGlobalS.name + "(" + this.m_currentGlobalS.siteShortFont + ") ?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_globalSensorObj.Remove(this.m_currentGlobalS);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.GO_TO:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentGoToObj.locationX = mouseEndPoint.X;
                                    this.m_currentGoToObj.locationY = mouseEndPoint.Y;
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    if (this.CheckMaximumComponentsAchieve() && this.m_isNew)
                                    {
                                        // New go-to objects link to a map: the first entry of
                                        // m_SiteMapArray when the array has any entries, or else
                                        // the current map id. siteShortFont holds the linked map's
                                        // display label rather than a site short form.
                                        GoToObj gotoObj = new GoToObj();
                                        gotoObj.imageID = this.m_currentGoToObj.imageID;
                                        gotoObj.locationX = mouseEndPoint.X;
                                        gotoObj.locationY = mouseEndPoint.Y;
                                        if (this.m_SiteMapArray.Count > 0)
                                        {
                                            // The first array entry is cast to SiteMapObj. Its
                                            // mapID becomes the link target and its name the label
                                            // shown for the object.
                                            GarraRex.Objects.SiteMapObj refSiteMapObj = (GarraRex.Objects.SiteMapObj)this.m_SiteMapArray[0];
                                            gotoObj.linkTo = refSiteMapObj.mapID;
                                            gotoObj.siteShortFont = refSiteMapObj.name;
                                        }
                                        else
                                        {
                                            gotoObj.linkTo = this.m_siteMapID.ToString();
                                            gotoObj.siteShortFont = "current map";
                                        }

                                        this.m_goToObj.Add(gotoObj);
                                        this.m_componentCount++;
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_goToObj.Contains(this.m_currentGoToObj))
                                    {
                                        if (!this.m_currentGoToObj.showReference)
                                        {
                                            delete = delete + this.m_currentGoToObj.name + "?";
                                        }
                                        else
                                        {
                                            // The go-to prompt shows the linked map's name, which
                                            // ConvertMapIDToMapName derives from the stored linkTo
                                            // id.
                                            delete = delete + this.m_currentGoToObj.name + "(" + ConvertMapIDToMapName(this.m_currentGoToObj.linkTo) + ") ?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_goToObj.Remove(this.m_currentGoToObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.GLOBAL_INDICATOR:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentGlobalIndicatorObj.locationX = mouseEndPoint.X;
                                    this.m_currentGlobalIndicatorObj.locationY = mouseEndPoint.Y;
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    if ((this.CheckMaximumComponentsAchieve() && this.m_isNew))
                                    {
                                        // A global indicator stores the current site id in a new
                                        // alarmList rather than in siteID. It is labelled with the
                                        // fixed text "Group Indicator" in place of a site short
                                        // form.
                                        SensorObj sensorObj = new SensorObj();
                                        sensorObj.alarmList = new ArrayList();
                                        sensorObj.imageID = this.m_currentGlobalIndicatorObj.imageID;
                                        sensorObj.locationX = mouseEndPoint.X;
                                        sensorObj.locationY = mouseEndPoint.Y;
                                        sensorObj.alarmList.Add(this.m_siteID);
                                        sensorObj.siteShortFont = "Group Indicator";
                                        this.m_globalIndicatorObj.Add(sensorObj);
                                        this.m_componentCount++;
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_globalIndicatorObj.Contains(this.m_currentGlobalIndicatorObj))
                                    {
                                        if (!this.m_currentGlobalIndicatorObj.showReference)
                                        {
                                            delete = delete + this.m_currentGlobalIndicatorObj.name + "?";
                                        }
                                        else
                                        {
                                            delete = delete + this.m_currentGlobalIndicatorObj.name + "(" + this.m_currentGlobalIndicatorObj.siteShortFont + " )?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_globalIndicatorObj.Remove(this.m_currentGlobalIndicatorObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.TRANSMITTER:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentTransmitterObj.locationX = mouseEndPoint.X;
                                    this.m_currentTransmitterObj.locationY = mouseEndPoint.Y;
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    if ((this.CheckMaximumComponentsAchieve() && this.m_isNew))
                                    {
                                        // A transmitter is built like a global sensor: it takes
                                        // the current site and its short form, has no id, and goes
                                        // into m_transmitterObj.
                                        SensorObj sensorObj = new SensorObj();
                                        sensorObj.locationX = mouseEndPoint.X;
                                        sensorObj.locationY = mouseEndPoint.Y;
                                        sensorObj.siteID = this.m_siteID;
                                        sensorObj.imageID = this.m_currentTransmitterObj.imageID;
                                        sensorObj.siteShortFont = GetSiteShortForm(this.m_siteID);
                                        this.m_transmitterObj.Add(sensorObj);
                                        this.m_componentCount++;
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_transmitterObj.Contains(this.m_currentTransmitterObj))
                                    {
                                        if (!this.m_currentTransmitterObj.showReference)
                                        {
                                            delete = delete + this.m_currentTransmitterObj.name + "?";
                                        }
                                        else
                                        {
                                            delete = delete + this.m_currentTransmitterObj.name + "(" + this.m_currentTransmitterObj.siteShortFont + " )?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_transmitterObj.Remove(this.m_currentTransmitterObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.MOTION:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentMotionObj.locationX = mouseEndPoint.X;
                                    this.m_currentMotionObj.locationY = mouseEndPoint.Y;
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    // As with the other id-bearing types, the template motion
                                    // object follows the release point even when no new object is
                                    // created.
                                    this.m_currentMotionObj.locationY = mouseEndPoint.Y;
                                    this.m_currentMotionObj.locationX = mouseEndPoint.X;

                                    if ((this.m_isNew))
                                    {
                                        // GetNewMotionID returning -1 means the site has no motion
                                        // id left, and the user gets an auto-hiding notice.
                                        // Otherwise CheckMaximumComponentsAchieve must also return
                                        // true.
                                        if (this.GetNewMotionID(this.m_siteID) == -1)
                                        {
                                            AutoHideMessageBox motionIsFullMsg = new AutoHideMessageBox(this.Location, this.Size, deleteTitle, LangTranslationLib.LangTranslator.Translate("Maximum motion components is achieved!"), 4, false);
                                            motionIsFullMsg.Show();
                                        }
                                        else
                                        {
                                            if (CheckMaximumComponentsAchieve())
                                            {
                                                SensorObj motionObj = new SensorObj();
                                                motionObj.locationX = this.m_currentMotionObj.locationX;
                                                motionObj.locationY = this.m_currentMotionObj.locationY;
                                                motionObj.siteID = this.m_siteID;
                                                motionObj.imageID = this.m_currentMotionObj.imageID;
                                                motionObj.siteShortFont = GetSiteShortForm(this.m_siteID);
                                                // The motion object's id is stored in sensorID and
                                                // reserved through DeleteMotionIndex before the
                                                // object is added to m_motionObj.
                                                motionObj.sensorID = this.GetNewMotionID(this.m_siteID);
                                                this.DeleteMotionIndex(motionObj.siteID, motionObj.sensorID);
                                                this.m_motionObj.Add(motionObj);
                                                this.m_componentCount++;
                                            }
                                        }
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_motionObj.Contains(this.m_currentMotionObj))
                                    {
                                        if (!this.m_currentMotionObj.showReference)
                                        {
                                            delete = delete + this.m_currentMotionObj.name + "?";
                                        }
                                        else
                                        {
                                            // The reference prompt shows the short form and the
                                            // motion id, for example "Hall(S1-5 )?".
                                            delete = delete + this.m_currentMotionObj.name + "(" + this.m_currentMotionObj.siteShortFont + "-" + this.m_currentMotionObj.sensorID.ToString() + " )?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            // The motion id is handed back through AddMotionIndex
                                            // before the object is removed from m_motionObj,
                                            // reversing the reservation made on add.
                                            this.AddMotionIndex(this.m_currentMotionObj.siteID, this.m_currentMotionObj.sensorID);
                                            this.m_motionObj.Remove(this.m_currentMotionObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.CUSTOM_IMAGE:
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentCustomImageObj.locationX = mouseEndPoint.X;
                                    this.m_currentCustomImageObj.locationY = mouseEndPoint.Y;
                                    break;
                                case SiteMapEditor.EditMode.Add:
                                    if ((this.CheckMaximumComponentsAchieve() && this.m_isNew))
                                    {
                                        // A custom image is stored as a SensorObj with only its
                                        // position, image and short form set. It gets no site id
                                        // or sensor id.
                                        SensorObj customImageObj = new SensorObj();
                                        customImageObj.locationX = mouseEndPoint.X;
                                        customImageObj.locationY = mouseEndPoint.Y;
                                        customImageObj.imageID = this.m_currentCustomImageObj.imageID;
                                        customImageObj.siteShortFont = GetSiteShortForm(this.m_siteID);
                                        this.m_customImagesObj.Add(customImageObj);
                                        this.m_componentCount++;
                                    }
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_customImagesObj.Contains(this.m_currentCustomImageObj))
                                    {
                                        // Custom images are named by their image index plus one,
                                        // so imageID 0 gives the prompt "Do you want to delete
                                        // Image1?".
                                        delete = delete + "Image" + (this.m_currentCustomImageObj.imageID + 1).ToString() + "?";
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_customImagesObj.Remove(this.m_currentCustomImageObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case SiteMapEditor.ObjectIndex.VIDEO_VIEW:
                            // For video views, only Edit and Delete are handled. A release in Add
                            // mode makes no change for this type.
                            switch (this.m_editMode)
                            {
                                case SiteMapEditor.EditMode.Edit:
                                    this.m_currentXMLVideoViewObj.location.X = mouseEndPoint.X;
                                    this.m_currentXMLVideoViewObj.location.Y = mouseEndPoint.Y;
                                    break;
                                case SiteMapEditor.EditMode.Delete:
                                    if (this.m_xmlVideoViewObj.Contains(this.m_currentXMLVideoViewObj))
                                    {
                                        if (!this.m_currentXMLVideoViewObj.showReference)
                                        {
                                            delete = delete + this.m_currentXMLVideoViewObj.name + "?";
                                        }
                                        else
                                        {
                                            // The reference prompt uses the view's shortForm and
                                            // viewID, for example "Lobby(S1-2 )?".
                                            delete = delete + this.m_currentXMLVideoViewObj.name + "(" + this.m_currentXMLVideoViewObj.shortForm + "-" + this.m_currentXMLVideoViewObj.viewID.ToString() + " )?";
                                        }
                                        if (System.Windows.Forms.MessageBox.Show(delete, deleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            this.m_xmlVideoViewObj.Remove(this.m_currentXMLVideoViewObj);
                                            this.m_componentCount--;
                                        }
                                    }
                                    break;
                            }
                            break;
                    }
                    // After a release in Delete mode, m_rectangle is reset to a zero-size
                    // rectangle at the origin. This happens whether or not the user confirmed the
                    // delete.
                    if (this.m_editMode == SiteMapEditor.EditMode.Delete)
                    {
                        this.m_rectangle = new Rectangle(0, 0, 0, 0);
                    }
                    // Refresh repaints the picture box straight away, so a move, add or delete
                    // shows up before the handler returns.
                    siteMapPictureBox.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with this form as the source and is not rethrown.
                // Changes already made to the lists and counters before the failure are kept.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
        #endregion
    }
}
