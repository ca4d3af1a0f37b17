/*
 * Loads a site map into the editor and finds which map object lies under a mouse point.
 * SetSiteMapID calls m_siteMapManager.RequestBackgroundImage and disables menuPanel.
 * m_ic_OnFileEvent decodes the background, sizes the picture box and form, then calls
 * m_siteMapManager.RequestDataFile. m_ic_OnSiteMapDataFileEvent passes the data file to
 * LoadDataFile, which fills the per-kind ArrayList fields and re-enables menuPanel;
 * LoadCustomImages and LoadCamera then check each object's site against the m_siteIDList built by
 * SetSiteIDList. GetSelectObject tests a point against those same lists and records the hit in
 * shared m_current*, m_componentType, m_adjustPoint, m_objectSize and m_rectangle fields.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using GarraRex.Objects;
using MelveTix;
using LangTranslationLib;
using sureSight.VideoView;


namespace VV.SiteMapCtrl
{
    public partial class SiteMapEditor : Form
    {
        /// <summary>
        /// Sets up loading for one map: the manager call goes out first, then mapID is parsed, so
        /// non-numeric text throws FormatException after the request was made. menuPanel stays
        /// disabled until LoadDataFile reaches its end without an exception.
        /// </summary>
        public void SetSiteMapID(string mapID)
        {
            m_siteMapManager.RequestBackgroundImage(mapID);
            m_siteMapID = Convert.ToInt32(mapID);
            siteMapPictureBox.Tag = m_siteMapID;

            //Enable after receiving file data
            menuPanel.Enabled = false;

        }

        /// <summary>
        /// Shows the image in filename as the map background, or a blank canvas if the file is
        /// missing. It then sizes the form and asks for the map's data file. Every exception is
        /// logged and swallowed. If one occurs before RequestDataFile, no data file is asked for,
        /// and menuPanel stays disabled.
        /// </summary>
        void m_ic_OnFileEvent(object sender, string filename, string mapID)
        {
            try
            {
                if (File.Exists(filename))
                {
                    FileStream fs = new FileStream(filename, FileMode.Open);

                    System.Drawing.Image image;
                    // Image.FromStream needs its stream open for the image's whole life. A copy
                    // is kept so that fs can be closed right after decoding.
                    using (System.Drawing.Image loaded = System.Drawing.Image.FromStream(fs))
                    {
                        image = new System.Drawing.Bitmap(loaded);
                    }
                    fs.Close();

                    // The picture box takes the image's pixel size, and videoViewGroupBox copies
                    // that height below. Object coordinates on this surface are therefore measured
                    // against the image at full size.
                    siteMapPictureBox.Image = image;
                    siteMapPictureBox.Width = image.Width;
                    siteMapPictureBox.Height = image.Height;

                }
                else
                {
                    MessageBox.Show(LangTranslator.Translate("Please select a backgroud image for this siteMAP!"),
                        LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // With no file, a blank 3840 by 2160 bitmap becomes the canvas, so objects can
                    // still be placed and drawn.
                    siteMapPictureBox.Image = new System.Drawing.Bitmap(3840, 2160);
                }
                // Sets Tag again to the numeric map ID, the same value SetSiteMapID stored.
                siteMapPictureBox.Tag = m_siteMapID;

                //Resize the form to fit the screen
                System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromControl(this);

                // The form is stretched to the working area of the screen it is on and placed at
                // (0, 0).
                this.Width = screen.WorkingArea.Width;
                this.Height = screen.WorkingArea.Height;
                this.Location = new System.Drawing.Point(0, 0);

                // The data file is requested only after the background is in place.
                m_siteMapManager.RequestDataFile(m_siteMapID.ToString());

                // m_graphics is the surface that LoadDataFile's redraws use. GetSelectObject also
                // uses it to measure text, so text hit-testing needs this line to have run.
                m_graphics = siteMapPictureBox.CreateGraphics();
                if (siteMapPictureBox.Image == null)
                {
                    MessageBox.Show(LangTranslator.Translate("Please select a backgroud picture for this siteMAP."),
                        LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                videoViewGroupBox.Height = siteMapPictureBox.Height;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Keeps the caller's list reference, not a copy, so later changes by either side are
        /// shared.
        /// </summary>
        public void SetSiteMapArray(ArrayList list)
        {
            m_SiteMapArray = list;
        }

        /// <summary>
        /// Rebuilds the parallel site lists: index i of m_siteIDList and m_siteNameList describe
        /// the same site. It hands them to the site and global-indicator forms and picks the first
        /// site as the default. Exceptions are logged and swallowed.
        /// </summary>
        public void SetSiteIDList(SiteObj[] siteObj, ArrayList customerID, ArrayList customerName, NXR[] nxrList)
        {
            try
            {
                m_siteNameList.Clear();
                m_siteIDList.Clear();
                foreach (SiteObj so in siteObj)
                {
                    m_siteNameList.Add(so.Name);
                    // IDs are stored as boxed int. ArrayList.Contains compares with Equals, and a
                    // boxed Int32 only equals another Int32, so this is what lets LoadCamera's
                    // checks against int siteID values match.
                    m_siteIDList.Add(Convert.ToInt32(so.SiteID));
                }

                m_showSiteForm.SetSiteIDSiteNameList(m_siteIDList, m_siteNameList);
                m_showSiteForm.SetTreeView(siteObj, customerID, customerName, nxrList);

                // With at least one site, the first in the order given becomes m_siteID.
                if (m_siteIDList.Count > 0)
                {
                    m_siteID = (int)m_siteIDList[0];
                }
                else
                {
                    // With no sites, a message is shown and DialogResult is set to OK, which ends
                    // a modal ShowDialog. m_siteID keeps whatever value it had before.
                    AutoHideMessageBox ahmb = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("siteMAP editor"),
                        LangTranslator.Translate("No site exist!"), 5, true);
                    ahmb.Show();

                    m_isRequest = false;
                    DialogResult = DialogResult.OK;
                }

                // Updates the site button text for the chosen default.
                SetDefaultSiteName("", m_siteID);

                m_globalIndicatorPropertiesForm.PrintAllSites(siteObj, customerID, customerName);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Each call translates the whole current title and appends ": " and text. A second call
        /// therefore starts from the already suffixed title, e.g. a title "Editor" after calls with
        /// "A" then "B" becomes whatever Translate returns for "Editor: A", plus ": B".
        /// </summary>
        public void SetFormTitleText(String text)
        {
            this.Text = LangTranslator.Translate(this.Text) + ": " + text;
        }

        /// <summary>
        /// A selectdID of 0 means "use the first site": it sets m_siteID from m_siteIDList[0] and
        /// leaves the button text alone. With an empty list that read throws, and the exception is
        /// logged here. Otherwise the lists are scanned for a matching ID. E.g. IDs [3, 7] and
        /// names ["North", "South"] with selectdID 7 give the button "Click to change site: South"
        /// and m_siteID 7. With no match, nothing changes.
        /// </summary>
        public void SetDefaultSiteName(string name, int selectdID)
        {
            try
            {
                if (selectdID == 0)
                {
                    m_siteID = (int)m_siteIDList[0];

                    return;
                }

                for (int i = 0; i < m_siteIDList.Count; i++)
                {
                    if (Convert.ToInt32(m_siteIDList[i]) == selectdID)
                    {
                        selectSiteToolStripButton.Text = LangTranslator.Translate("Click to change site: ") + m_siteNameList[i].ToString();
                        m_siteID = selectdID;
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SetStartUpPath(String path)
        {
        }

        /// <summary>
        /// Moves the object chosen by the last GetSelectObject hit to the clicked site. The item's
        /// Tag must hold the site ID as numeric text. This handler has no try block, so a null or
        /// non-numeric Tag throws out of it. PA and SPEAKER share m_currentAudioObj. Any other kind
        /// only gets the GetSiteShortForm call.
        /// </summary>
        private void m_SiteNameList_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (m_componentType)
            {
                case ObjectIndex.CAMERA:
                    m_currentCameraObj.siteID = Convert.ToInt32(e.ClickedItem.Tag.ToString());
                    break;
                case ObjectIndex.SENSOR:
                    m_currentSensorObj.siteID = Convert.ToInt32(e.ClickedItem.Tag.ToString());
                    break;
                case ObjectIndex.SWITCH:
                    m_currentSwitchObj.siteID = Convert.ToInt32(e.ClickedItem.Tag.ToString());
                    break;
                case ObjectIndex.GLOBAL_SENSOR:
                    m_currentGlobalS.siteID = Convert.ToInt32(e.ClickedItem.Tag.ToString());
                    break;
                case ObjectIndex.GO_TO:
                    m_currentGoToObj.siteID = Convert.ToInt32(e.ClickedItem.Tag.ToString());
                    break;
                case ObjectIndex.PA:
                case ObjectIndex.SPEAKER:
                    m_currentAudioObj.siteID = Convert.ToInt32(e.ClickedItem.Tag.ToString());
                    break;
                default:
                    break;
            }
            // Runs for every component type, including ones whose site was not changed above.
            GetSiteShortForm(Convert.ToInt32(e.ClickedItem.Tag.ToString()));
        }
        public void SetMaxNumOfCam(int num)
        {
            MAX_CAM_NO = num;
        }

        public void SetMaxNumOfSwitch(int num)
        {
            MAX_SWITCH_NO = num;
        }

        public void SetMaxNumOfSensor(int num)
        {
            MAX_SENSOR_NO = num;
        }
        /// <summary>
        /// Refills index_list with 1 through maximum inclusive, e.g. maximum 3 gives [1, 2, 3]. A
        /// maximum of 0 or less leaves the list empty.
        /// </summary>
        private void SetIndexes(int maximum, ArrayList index_list)
        {
            index_list.Clear();
            for (int i = 1; i <= maximum; i++)
            {
                index_list.Add(i);
            }
        }
        /// <summary>
        /// Loads the given data file and shows an error box and logs if LoadDataFile lets an
        /// exception out.
        /// </summary>
        void m_ic_OnSiteMapDataFileEvent(object sender, string filename, string mapID)
        {
            try
            {
                LoadDataFile(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(LangTranslator.Translate("Load siteMAP fail and this may cause data loss, please retry!"),
                                            LangTranslator.Translate("Error"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// Replaces the editor's object lists with those read from an XML data file. If the file is
        /// missing, most lists are reset to empty. Then it either starts custom-image loading or
        /// draws the map at once. Exceptions are logged here and not rethrown.
        /// </summary>
        private void LoadDataFile(string filename)
        {
            try
            {
                if (File.Exists(filename))
                {
                    // DataFileObj and SensorObj are passed as types for the serializer to handle.
                    DataFileObj obj = ObjectXMLSerializer<DataFileObj>.Load(
                    filename, new Type[] { typeof(DataFileObj), typeof(SensorObj) });

                    // Clearing before reassigning also empties these lists for anything else still
                    // holding the old references.
                    m_lineObj.Clear();
                    m_cameraObj.Clear();

                    m_lineObj = obj.lines;
                    // colorIndex picks both the name colour and the button image. An index outside
                    // imageList_color.Images throws, and the catch below logs it.
                    m_nameColor = ChangeColorIndexToColor(obj.colorIndex);
                    colorToolStripSplitButton.Image = imageList_color.Images[obj.colorIndex];

                    m_cameraObj = obj.cameras;
                    m_switchObj = obj.switches;
                    m_sensorObj = obj.sensors;
                    m_rectObj = obj.rectangles;
                    m_audioObj = obj.audios;
                    ChangeTextObjToLable(obj.Textes);
                    m_globalSensorObj = obj.globalSensor;
                    m_goToObj = obj.goTos;
                    m_presetObj = obj.presetPoints;

                    m_transmitterObj = obj.transmitters;
                    m_motionObj = obj.motions;
                    m_xmlVideoViewObj = obj.VideoViewObj;
                    m_customImagesObj = obj.customImages;

                    // Global indicators are appended to m_globalIndicatorObj instead of replacing
                    // it, so entries from any earlier load stay in the list.
                    foreach (SensorObj global in obj.globalIndicators)
                    {
                        SensorObj temp = global;
                        temp.alarmList = global.alarmList;
                        m_globalIndicatorObj.Add(temp);
                    }

                    SetMaxNumOfCam(Global.MAX_NUM_OF_CAMERA);
                    // MAX_SENSOR_NO is passed back to itself, so its value is unchanged, unlike
                    // the camera and switch limits taken from Global.
                    SetMaxNumOfSensor(MAX_SENSOR_NO);
                    SetMaxNumOfSwitch(Global.MAX_NUM_OF_SWITCH);
                    if (obj == null)
                    {
                        MessageBox.Show(LangTranslator.Translate("Unable to load customer object from file!"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Decides whether drawing happens now or waits for custom image files.
                        LoadCustomImages();
                    }

                }
                else
                {
                    // Only these lists are reset. m_cameraObj, m_presetObj, m_transmitterObj,
                    // m_motionObj, m_customImagesObj and m_globalIndicatorObj keep their previous
                    // contents, which is why cameras may still be present below.
                    m_sensorObj = new ArrayList();
                    m_switchObj = new ArrayList();
                    m_rectObj = new ArrayList();
                    m_globalSensorObj = new ArrayList();
                    m_goToObj = new ArrayList();
                    m_textObj = new ArrayList();
                    m_audioObj = new ArrayList();
                    m_lineObj = new ArrayList();
                    m_xmlVideoViewObj = new ArrayList();
                    if (m_cameraObj.Count > 0)
                    {
                        // CountComponent reads every list's Count, so all of them must be non-null
                        // at this point.
                        LoadCamera();
                        CountComponent();
                        ReDraw(m_graphics);
                    }

                    siteMapPictureBox.Refresh();
                }
                // Reached after either branch, unless an exception was thrown before it.
                menuPanel.Enabled = true;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Marks which slots of m_customImageList are referenced by a custom image object's
        /// imageID, and records the highest such slot in m_lastCustomImageIndex. E.g. a list of
        /// length 4 and imageIDs [2, 0, 2] give used [true, false, true, false] and last index 2.
        /// Unused slots and out-of-range IDs are skipped. If nothing is used, or the list is null,
        /// the map is drawn at once. Otherwise it asks the manager for each used slot's file and
        /// draws nothing here.
        /// </summary>
        private void LoadCustomImages()
        {
            m_lastCustomImageIndex = -1;
            bool[] customImagesUsed = new bool[m_customImageList != null ? m_customImageList.Length : 0];
            if (m_customImageList != null)
            {
                for (int i = 0; i < m_customImageList.Length; ++i)
                {
                    for (int j = 0; j < m_customImagesObj.Count; ++j)
                    {
                        if (((SensorObj)m_customImagesObj[j]).imageID == i)
                        {
                            customImagesUsed[i] = true;
                            m_lastCustomImageIndex = i;
                            break;
                        }
                    }
                }
            }

            if (m_lastCustomImageIndex == -1)
            {
                LoadCamera();
                CountComponent();
                ReDraw(m_graphics);
                return;
            }

            for (int i = 0; i < customImagesUsed.Length; ++i)
            {
                if (customImagesUsed[i] == true)
                {
                    m_siteMapManager.GetSiteMapCustomImagesFiles(i, m_siteMapID.ToString());
                }
            }
        }

        /// <summary>
        /// Checks every object kind against the known site list, not only cameras. An object on a
        /// known site is passed to AddSiteShortForm with its stored short form. An object whose
        /// site is unknown gets an empty short form. Cameras, switches and motions on known sites
        /// also call their Delete*Index method; sensors call DeleteSensorIndex whatever their site.
        /// Errors are logged with logError.
        /// </summary>
        private void LoadCamera()
        {
            string emptyString = "";
            try
            {
                foreach (AudioObj audio in m_audioObj)
                {
                    if (m_siteIDList.Contains(audio.siteID))
                    {
                        AddSiteShortForm(audio.siteID, audio.siteShortFont);
                    }
                    else
                    {
                        audio.siteShortFont = emptyString;
                    }
                }

                foreach (SensorObj gS in m_globalSensorObj)
                {
                    if (m_siteIDList.Contains(gS.siteID))
                    {
                        AddSiteShortForm(gS.siteID, gS.siteShortFont);
                    }
                    else
                    {
                        gS.siteShortFont = emptyString;
                    }
                }

                foreach (XMLCameraObj camera in m_cameraObj)
                {
                    if (m_siteIDList.Contains(camera.siteID))
                    {
                        AddSiteShortForm(camera.siteID, camera.siteShortFont);
                        DeleteCamIndex(camera.siteID, camera.cameraID);
                    }
                    else
                    {
                        camera.siteShortFont = emptyString;
                    }
                }

                int iSensorIndex;
                foreach (SensorObj sensor in m_sensorObj)
                {
                    if (m_siteIDList.Contains(sensor.siteID))
                    {
                        AddSiteShortForm(sensor.siteID, sensor.siteShortFont);
                    }
                    else
                    {
                        sensor.siteShortFont = emptyString;
                    }
                    if (sensor.specialType == SensorObj.SpecialType.NONE)
                    {
                        DeleteSensorIndex(sensor.siteID, sensor.sensorID);
                    }
                    else
                    {
                        // Special sensors use 17 plus the enum value instead of sensorID, e.g. a
                        // special type whose value is 2 gives index 19.
                        iSensorIndex = 17 + (int)sensor.specialType;
                        DeleteSensorIndex(sensor.siteID, iSensorIndex);
                    }
                }

                foreach (SwitchObj sw in m_switchObj)
                {
                    if (m_siteIDList.Contains(sw.siteID))
                    {
                        AddSiteShortForm(sw.siteID, sw.siteShortFont);
                        DeleteSwitchIndex(sw.siteID, sw.switchID);
                    }
                    else
                    {
                        sw.siteShortFont = emptyString;
                    }

                    // Switch images are reset from the active flag on every load: 0 when active, 1
                    // when not.
                    if (sw.active)
                    {
                        sw.imageID = 0x0;
                    }
                    else
                    {
                        sw.imageID = 0x1;
                    }
                }

                foreach (GoToObj go in m_goToObj)
                {
                    // For go-to objects the short-form field holds the name of the linked map, not
                    // a site.
                    go.siteShortFont = ConvertMapIDToMapName(go.linkTo);
                }

                foreach (SensorObj gI in m_globalIndicatorObj)
                {
                    // Each alarm site is checked. GetSiteShortForm's result is discarded, and a
                    // single unknown site is enough to blank the indicator's short form.
                    foreach (int i in gI.alarmList)
                    {
                        if (m_siteIDList.Contains(i))
                        {
                            GetSiteShortForm(i);
                        }
                        else
                        {
                            gI.siteShortFont = emptyString;
                        }
                    }
                }

                foreach (SensorObj tr in m_transmitterObj)
                {
                    if (m_siteIDList.Contains(tr.siteID))
                    {
                        AddSiteShortForm(tr.siteID, tr.siteShortFont);
                    }
                    else
                    {
                        tr.siteShortFont = emptyString;
                    }
                }

                foreach (SensorObj mot in m_motionObj)
                {
                    if (m_siteIDList.Contains(mot.siteID))
                    {
                        AddSiteShortForm(mot.siteID, mot.siteShortFont);
                        DeleteMotionIndex(mot.siteID, mot.sensorID);
                    }
                    else
                    {
                        mot.siteShortFont = emptyString;
                    }
                }

                // If m_siteShortFormList has entries, the first one sets m_siteID and the site
                // button text.
                if (m_siteShortFormList.Count > 0)
                {
                    SiteShortForm tempSSF = (SiteShortForm)m_siteShortFormList[0];
                    m_siteID = tempSSF.site_ID;
                    SetDefaultSiteName(string.Empty, m_siteID);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logError(this, ex.ToString());
            }
        }

        /// <summary>
        /// Sums the counts of all fifteen object lists into m_componentCount. There is no try
        /// block, so a null list throws to the caller.
        /// </summary>
        private void CountComponent()
        {
            m_componentCount = 0;
            m_componentCount += m_cameraObj.Count;
            m_componentCount += m_switchObj.Count;
            m_componentCount += m_sensorObj.Count;
            m_componentCount += m_audioObj.Count;
            m_componentCount += m_lineObj.Count;
            m_componentCount += m_rectObj.Count;
            m_componentCount += m_textObj.Count;

            m_componentCount += m_globalSensorObj.Count;
            m_componentCount += m_goToObj.Count;
            m_componentCount += m_presetObj.Count;

            m_componentCount += m_transmitterObj.Count;
            m_componentCount += m_globalIndicatorObj.Count;
            m_componentCount += m_motionObj.Count;
            m_componentCount += m_xmlVideoViewObj.Count;
            m_componentCount += m_customImagesObj.Count;
        }

        /// <summary>
        /// Finds the object under the mouse point. Kinds are tested in a fixed order, and the first
        /// hit returns true, so with overlapping objects the earlier kind (cameras first) wins. A
        /// hit sets m_componentType and the matching m_current* field. m_adjustPoint gets the
        /// click's offset from the object's origin, e.g. a camera at (100, 50) clicked at (110, 58)
        /// gives (10, 8). m_objectSize and m_rectangle are also set. On a miss it returns false,
        /// leaves m_componentType at NONE and leaves old m_current* values in place.
        /// </summary>
        private Boolean GetSelectObject(MouseEventArgs e)
        {
            try
            {
                //Camera
                Point p = new Point(e.X, e.Y);

                m_componentType = ObjectIndex.NONE;
                foreach (XMLCameraObj cam in m_cameraObj)
                {
                    Rectangle swithcRect = new Rectangle(cam.locationX,
                           cam.locationY,
                           cam.size,
                           cam.size);

                    // Rectangle.Contains counts the left and top edges but not the right and
                    // bottom ones. A size-32 icon at x = 100 is hit for X from 100 to 131.
                    if (swithcRect.Contains(p))
                    {
                        m_componentType = ObjectIndex.CAMERA;
                        m_currentCameraObj = cam;
                        m_CameraName.cameraID = cam.cameraID;
                        m_CameraName.siteID = cam.siteID;
                        m_adjustPoint.X = e.X - cam.locationX;
                        m_adjustPoint.Y = e.Y - cam.locationY;
                        m_objectSize.X = cam.size;
                        m_objectSize.Y = cam.size;
                        m_nameSpace = 15;
                        if (m_currentCameraObj.cameraName != "")
                        {
                            m_CameraName.cameraName = m_currentCameraObj.cameraName;
                        }
                        else
                        {
                            m_CameraName.cameraName = m_currentCameraObj.siteShortFont + m_currentCameraObj.cameraID.ToString();
                        }
                        m_rectangle = new Rectangle(cam.locationX, cam.locationY, cam.size, cam.size);
                        return true;
                    }
                }

                # region Preset scope
                // Preset
                foreach (PresetPointObj pp in m_presetObj)
                {
                    Rectangle swithcRect = new Rectangle(pp.location.X,
                           pp.location.Y,
                           pp.size,
                           pp.size);

                    if (swithcRect.Contains(p))
                    {
                        m_componentType = ObjectIndex.PRESET_POINT;
                        m_currentPresetP = pp;
                        m_adjustPoint.X = e.X - pp.location.X;
                        m_adjustPoint.Y = e.Y - pp.location.Y;
                        m_objectSize = new Point(pp.size, pp.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(pp.location.X, pp.location.Y, pp.size, pp.size);
                        return true;
                    }
                }
                #endregion

                #region Sensor scope
                //Sensor
                foreach (SensorObj sen in m_sensorObj)
                {
                    Rectangle swithcRect = new Rectangle(sen.locationX,
                           sen.locationY,
                           sen.size,
                           sen.size);

                    if (swithcRect.Contains(p))
                    {
                        m_componentType = ObjectIndex.SENSOR;
                        m_currentSensorObj = sen;
                        m_adjustPoint.X = e.X - sen.locationX;
                        m_adjustPoint.Y = e.Y - sen.locationY;
                        m_objectSize = new Point(sen.size, sen.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(sen.locationX, sen.locationY, sen.size, sen.size);
                        return true;
                    }
                }
                #endregion

                #region Switch scope
                //Switch
                foreach (SwitchObj Switch in m_switchObj)
                {
                    Rectangle swithcRect = new Rectangle(Switch.locationX,
                           Switch.locationY,
                           Switch.size,
                           Switch.size);

                    if (swithcRect.Contains(p))
                    {
                        m_componentType = ObjectIndex.SWITCH;
                        m_currentSwitchObj = Switch;
                        m_adjustPoint.X = e.X - Switch.locationX;
                        m_adjustPoint.Y = e.Y - Switch.locationY;
                        m_objectSize = new Point(Switch.size, Switch.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(Switch.locationX, Switch.locationY, Switch.size, Switch.size);
                        return true;
                    }

                }
                #endregion

                #region GlobalSensor
                //Global Sensor
                foreach (SensorObj gSensor in m_globalSensorObj)
                {
                    Rectangle gsensorRect = new Rectangle(gSensor.locationX,
                           gSensor.locationY,
                           gSensor.size,
                           gSensor.size);

                    if (gsensorRect.Contains(p))
                    {
                        m_componentType = ObjectIndex.GLOBAL_SENSOR;
                        m_currentGlobalS = gSensor;
                        m_adjustPoint.X = e.X - gSensor.locationX;
                        m_adjustPoint.Y = e.Y - gSensor.locationY;
                        m_objectSize = new Point(gSensor.size, gSensor.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(gSensor.locationX, gSensor.locationY, gSensor.size, gSensor.size);
                        return true;
                    }
                }
                #endregion
                #region Scope for Goto button
                // Goto button
                foreach (GoToObj goTo in m_goToObj)
                {
                    Rectangle gotoRect = new Rectangle(goTo.locationX,
                           goTo.locationY,
                           goTo.size,
                           goTo.size);

                    if (gotoRect.Contains(p))
                    {
                        m_componentType = ObjectIndex.GO_TO;
                        m_currentGoToObj = goTo;
                        m_adjustPoint.X = e.X - goTo.locationX;
                        m_adjustPoint.Y = e.Y - goTo.locationY;
                        m_objectSize = new Point(goTo.size, goTo.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(goTo.locationX, goTo.locationY, goTo.size, goTo.size);
                        return true;
                    }
                #endregion
                }
                #region Text scope
                // Text
                foreach (Label text in m_textObj)
                {
                    Rectangle textRect = new Rectangle(text.Location.X,
                           text.Location.Y,
                           text.Size.Width,
                           text.Size.Height);

                    // Text hits use the label's size, but m_rectangle uses the measured string
                    // size from m_graphics, which must already have been created.
                    if (textRect.Contains(new Point(e.X, e.Y)))
                    {
                        m_currentText = text;
                        m_componentType = ObjectIndex.TEXT;
                        m_adjustPoint.X = e.X - text.Location.X;
                        m_adjustPoint.Y = e.Y - text.Location.Y;
                        m_objectSize = new Point(text.Size.Width, text.Size.Height);
                        m_nameSpace = 0;
                        SizeF stringSize = m_graphics.MeasureString(m_currentText.Text, m_currentText.Font);
                        m_rectangle = new Rectangle(m_currentText.Location.X, m_currentText.Location.Y, (int)stringSize.Width, (int)stringSize.Height);
                        return true;

                    }
                }
                #endregion

                #region Audio scope
                // Audio
                foreach (AudioObj audio in m_audioObj)
                {
                    Rectangle AudioRect = new Rectangle(audio.locationX,
                           audio.locationY,
                           audio.size,
                           audio.size);

                    if (AudioRect.Contains(p))
                    {
                        // Audio type 1 is treated as PA, and any other type as SPEAKER.
                        if (audio.type == 1)
                        {
                            m_componentType = ObjectIndex.PA;
                        }
                        else
                        {
                            m_componentType = ObjectIndex.SPEAKER;
                        }
                        m_currentAudioObj = audio;
                        m_adjustPoint.X = e.X - audio.locationX;
                        m_adjustPoint.Y = e.Y - audio.locationY;
                        m_objectSize = new Point(audio.size, audio.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(audio.locationX, audio.locationY, audio.size, audio.size);
                        return true;
                    }
                }
                #endregion

                #region Rectangle scope
                // Rectangle
                for (int i = 0; i < m_rectObj.Count; ++i)
                {
                    LineObj rect = (LineObj)m_rectObj[i];
                    // Width and height are endpoint minus startPoint, so a rectangle is only hit
                    // when its endpoint lies right of and below its startPoint. A negative size
                    // contains no points.
                    Rectangle line = new Rectangle(rect.startPoint.X,
                            rect.startPoint.Y,
                            rect.endpoint.X - rect.startPoint.X,
                            rect.endpoint.Y - rect.startPoint.Y);

                    if (line.Contains(p))
                    {
                        m_componentType = ObjectIndex.RECT;

                        // A left click takes the rectangle out of m_rectObj while m_currentRect
                        // still holds it. The loop returns right away, so the index shift from
                        // RemoveAt does not matter.
                        if (e.Button == MouseButtons.Left)
                        {
                            rect.isSelected = true;
                            m_rectObj.RemoveAt(i);
                            m_isNew = false;
                        }

                        m_currentRect = rect;
                        m_adjustPoint.X = e.X - rect.startPoint.X;
                        m_adjustPoint.Y = e.Y - rect.startPoint.Y;
                        m_objectSize = new Point(rect.endpoint.X - rect.startPoint.X, rect.endpoint.Y - rect.startPoint.Y);
                        m_nameSpace = 0;

                        // The highlight is padded by 3 plus the rectangle's Width on every side.
                        // E.g. Width 2, start (10, 20) and end (110, 70) give nSpace 5 and
                        // m_rectangle (5, 15, 110, 60).
                        int nSpace = 3 + m_currentRect.Width;
                        m_rectangle = new Rectangle(m_currentRect.startPoint.X - nSpace,
                                                                            m_currentRect.startPoint.Y - nSpace,
                                                                            m_currentRect.endpoint.X - m_currentRect.startPoint.X + nSpace * 2,
                                                                            m_currentRect.endpoint.Y - m_currentRect.startPoint.Y + nSpace * 2);
                        return true;
                    }
                }
                #endregion

                #region Line scope
                // Line
                for (int i = 0; i < m_lineObj.Count; i++)
                {
                    LineObj line = (LineObj)m_lineObj[i];
                    // The bounding box is normalised with Min and Abs, so lines drawn in any
                    // direction work. Any point inside the box counts as a hit, not only points
                    // near the segment.
                    Rectangle rect = new Rectangle(
                        Math.Min(line.startPoint.X, line.endpoint.X),
                        Math.Min(line.startPoint.Y, line.endpoint.Y),
                        Math.Abs(line.endpoint.X - line.startPoint.X),
                        Math.Abs(line.endpoint.Y - line.startPoint.Y));
                    // Each value is the line's extent on an axis minus the click's distance from
                    // startPoint. E.g. start (10, 10), end (50, 30) and a click at (30, 20) give
                    // isInX 20 and isInY 10, so it is a hit.
                    int isInX = Math.Abs(line.endpoint.X - line.startPoint.X) - Math.Abs(e.X - line.startPoint.X);
                    int isInY = Math.Abs(line.endpoint.Y - line.startPoint.Y) - Math.Abs(e.Y - line.startPoint.Y);

                    if (rect.Contains(e.X, e.Y) && isInX >= 0 && isInY >= 0)
                    {
                        m_componentType = ObjectIndex.LINE;
                        m_currentLine = line;
                        // A left click marks the line selected and removes it from m_lineObj, as
                        // with rectangles.
                        if (e.Button == MouseButtons.Left)
                        {
                            line.isSelected = true;
                            m_currentLine.isSelected = true;
                            m_lineObj.RemoveAt(i);
                        }

                        m_adjustPoint.X = e.X - line.startPoint.X;
                        m_adjustPoint.Y = e.Y - line.startPoint.Y;
                        // Unlike m_rectangle, m_objectSize keeps the signed end-minus-start size,
                        // which can be negative.
                        m_objectSize.X = line.endpoint.X - line.startPoint.X;
                        m_objectSize.Y = line.endpoint.Y - line.startPoint.Y;
                        m_nameSpace = 0;

                        Point startPoint = new Point(Math.Min(m_currentLine.endpoint.X, m_currentLine.startPoint.X), Math.Min(m_currentLine.startPoint.Y, m_currentLine.endpoint.Y));
                        int width = Math.Abs(m_currentLine.startPoint.X - m_currentLine.endpoint.X);
                        int height = Math.Abs(m_currentLine.startPoint.Y - m_currentLine.endpoint.Y);
                        m_rectangle = new Rectangle(startPoint.X, startPoint.Y, width, height);
                        return true;
                    }
                }
                #endregion

                #region Transmitter scope
                foreach (SensorObj tr in m_transmitterObj)
                {
                    Rectangle swithcRect = new Rectangle(tr.locationX,
                           tr.locationY,
                           tr.size,
                           tr.size);

                    if (swithcRect.Contains(p))
                    {
                        m_componentType = ObjectIndex.TRANSMITTER;
                        m_currentTransmitterObj = tr;
                        m_adjustPoint.X = e.X - tr.locationX;
                        m_adjustPoint.Y = e.Y - tr.locationY;
                        m_objectSize = new Point(tr.size, tr.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(tr.locationX, tr.locationY, tr.size, tr.size);
                        return true;
                    }
                }
                #endregion
                #region  globalIndicator scope
                foreach (SensorObj gI in m_globalIndicatorObj)
                {
                    Rectangle gIRect = new Rectangle(gI.locationX,
                           gI.locationY,
                           gI.size,
                           gI.size);

                    if (gIRect.Contains(p))
                    {
                        m_componentType = ObjectIndex.GLOBAL_INDICATOR;
                        m_currentGlobalIndicatorObj = gI;
                        m_currentGlobalIndicatorObj.alarmList = gI.alarmList;
                        m_adjustPoint.X = e.X - gI.locationX;
                        m_adjustPoint.Y = e.Y - gI.locationY;
                        m_objectSize = new Point(gI.size, gI.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(gI.locationX, gI.locationY, gI.size, gI.size);
                        return true;
                    }
                }
                #endregion

                #region Motion scope
                foreach (SensorObj m in m_motionObj)
                {
                    Rectangle mRectangle = new Rectangle(m.locationX,
                           m.locationY,
                           m.size,
                           m.size);

                    if (mRectangle.Contains(p))
                    {
                        m_componentType = ObjectIndex.MOTION;
                        m_currentMotionObj = m;
                        m_adjustPoint.X = e.X - m.locationX;
                        m_adjustPoint.Y = e.Y - m.locationY;
                        m_objectSize = new Point(m.size, m.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(m.locationX, m.locationY, m.size, m.size);
                        return true;
                    }
                }
                #endregion

                #region Scope for VideoView button
                // VideoView button
                foreach (XMLVideoViewObj goTo in m_xmlVideoViewObj)
                {
                    Rectangle gotoRect = new Rectangle(goTo.location.X,
                           goTo.location.Y,
                           goTo.size,
                           goTo.size);

                    if (gotoRect.Contains(p))
                    {
                        m_componentType = ObjectIndex.VIDEO_VIEW;
                        m_currentXMLVideoViewObj = goTo;
                        m_adjustPoint.X = e.X - goTo.location.X;
                        m_adjustPoint.Y = e.Y - goTo.location.Y;
                        m_objectSize = new Point(goTo.size, goTo.size);
                        m_nameSpace = 15;
                        m_rectangle = new Rectangle(goTo.location.X, goTo.location.Y, goTo.size, goTo.size);
                        return true;
                    }
                }
                #endregion      
                #region Custom Iamges scope
                foreach (SensorObj cI in m_customImagesObj)
                {
                    // Custom images are sized from their image in m_customImageList and skipped
                    // while that list or slot is null. An imageID past the list's end throws,
                    // which ends the search through the catch below with false.
                    if (m_customImageList != null && m_customImageList[cI.imageID] != null)
                    {
                        Rectangle cIRect = new Rectangle(cI.locationX,
                               cI.locationY,
                               m_customImageList[cI.imageID].Width,
                               m_customImageList[cI.imageID].Height);

                        if (cIRect.Contains(p))
                        {
                            m_componentType = ObjectIndex.CUSTOM_IMAGE;
                            m_currentCustomImageObj = cI;
                            m_adjustPoint.X = e.X - cI.locationX;
                            m_adjustPoint.Y = e.Y - cI.locationY;
                            m_objectSize = new Point(m_customImageList[cI.imageID].Width, m_customImageList[cI.imageID].Height);
                            m_nameSpace = 15;
                            m_rectangle = new Rectangle(cI.locationX, cI.locationY, m_customImageList[cI.imageID].Width, m_customImageList[cI.imageID].Height);
                            return true;
                        }
                    }
                }
                #endregion

                return false;
            }
            catch (Exception ex)
            {
                // Any exception is logged and ends the search with false.
                AsyncLogWriter.logCatch(this, ex);
                return false;
            }
        }

    }
}
