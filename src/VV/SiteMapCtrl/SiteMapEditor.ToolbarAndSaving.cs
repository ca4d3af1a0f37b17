/*
 * Handles the site map editor's toolbar clicks, saving, closing and several helpers. Clicking a
 * main toolbar button switches the editor into add mode, records the component type, fills the
 * secondary type strip and checks the clicked button, with the component limit checked first.
 * Saving gathers the component lists into a DataFileObj and writes it as XML, a JPEG preview and,
 * after a background replacement, the full site bitmap. Each file is handed to the site map
 * manager's connection, and the custom image slots are registered as well. Closing asks about
 * unsaved changes through m_isRequest, then unhooks the manager and child form events.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Windows.Forms;
using GarraRex.Objects;
using System.Xml.Serialization;
using System.IO;
using MelveTix;
using ProjectGlobal;
using CalroZa;
using LangTranslationLib;
using sureSight.VideoView;

namespace VV.SiteMapCtrl
{
    public partial class SiteMapEditor : Form
    {
        #region Toolstrip button events

        /// <summary>
        /// Prepares placement of a Go To link. In add mode it creates a fresh GoToObj only while
        /// the component count is under the limit; at the limit the type becomes NONE and an
        /// auto-hiding notice shows for 5 seconds. It then rebuilds the secondary type strip with a
        /// single pre-checked button that copies the link button's image.
        /// </summary>
        private void toolStripButton_GoTo_Click(object sender, EventArgs e)
        {
            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_currentGoToObj = new GoToObj();
                    // Image ID 4 matches the Tag given to the type button below, so the placed
                    // object and its type button share the same icon index.
                    m_currentGoToObj.imageID = 4;
                    m_componentType = ObjectIndex.GO_TO;
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                    m_componentFullMessageBox = new AutoHideMessageBox(this.Location, this.Size, m_title, m_componentFull, 5, false);
                    m_componentFullMessageBox.Show();
                }
            }
            toolStrip_type1.Items.Clear();
            ToolStripButton toolStripButton_Go_To = new ToolStripButton();
            toolStripButton_Go_To.Image = this.linkToolStripButton.Image;
            toolStripButton_Go_To.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton_Go_To.Tag = 4;
            toolStripButton_Go_To.AutoSize = false;
            toolStripButton_Go_To.Size = new Size(36, 37);
            // The sub-button's handler repeats the limit check, so clicking it again later still
            // refuses once the map is full.
            toolStripButton_Go_To.Click += new EventHandler(GoTo_Click);
            toolStripButton_Go_To.CheckOnClick = true;
            toolStripButton_Go_To.Checked = true;

            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslationLib.LangTranslator.Translate("Type:")));
            toolStrip_type1.Items.Add(toolStripButton_Go_To);
        }

        /// <summary>
        /// Runs when the Go To type button in the secondary strip is clicked. It starts a new
        /// GoToObj with image 4, under the same limit rule as the main button.
        /// </summary>
        void GoTo_Click(object sender, EventArgs e)
        {
            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.GO_TO;
                    m_currentGoToObj = new GoToObj();
                    m_currentGoToObj.imageID = 4;
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                    m_componentFullMessageBox = new AutoHideMessageBox(this.Location, this.Size, m_title, m_componentFull, 5, false);
                    m_componentFullMessageBox.Show();
                }
            }
        }

        /// <summary>
        /// Prepares placement of a global sensor, following the same pattern as the Go To handler
        /// with image and Tag 0. It does not clear toolStrip_type1 itself and relies on
        /// toolStrip_main_ItemClicked clearing it first.
        /// </summary>
        private void toolStripButton_Global_Click(object sender, EventArgs e)
        {
            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_currentGlobalS = new SensorObj();
                    m_currentGlobalS.imageID = 0;
                    m_componentType = ObjectIndex.GLOBAL_SENSOR;
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                    m_componentFullMessageBox = new AutoHideMessageBox(this.Location, this.Size, m_title, m_componentFull, 5, false);
                    m_componentFullMessageBox.Show();
                }
            }
            ToolStripButton toolStripButton_Global = new ToolStripButton();
            toolStripButton_Global.Image = this.siteIndicatorToolStripButton.Image;
            toolStripButton_Global.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton_Global.Tag = 0;
            toolStripButton_Global.AutoSize = false;
            toolStripButton_Global.Size = new Size(36, 37);
            toolStripButton_Global.Click += new EventHandler(GlobalS_Click);
            toolStripButton_Global.CheckOnClick = true;
            toolStripButton_Global.Checked = true;

            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslationLib.LangTranslator.Translate("Type:")));
            toolStrip_type1.Items.Add(toolStripButton_Global);
        }

        /// <summary>
        /// Handles the global sensor type button in the secondary strip. It creates a fresh
        /// SensorObj with image 0 only while under the component limit.
        /// </summary>
        void GlobalS_Click(object sender, EventArgs e)
        {
            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.GLOBAL_SENSOR;
                    m_currentGlobalS = new SensorObj();
                    m_currentGlobalS.imageID = 0;
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                    m_componentFullMessageBox = new AutoHideMessageBox(this.Location, this.Size, m_title, m_componentFull, 5, false);
                    m_componentFullMessageBox.Show();
                }
            }
        }

        /// <summary>
        /// Resets the editor only after the user confirms with Yes; No or closing the box leaves
        /// everything unchanged.
        /// </summary>
        private void toolStripButton_reset_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(LangTranslator.Translate("Would you like to reset siteMAP?"), LangTranslator.Translate("siteMAP editor"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                ResetSiteMapEditor();
            }
        }

        /// <summary>
        /// Blocks both panels and shows the busy cursor while saving. menuPanel is enabled again at
        /// the end of SaveBeforeClose, and panel_pic is enabled again here.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            menuPanel.Enabled = false;
            panel_pic.Enabled = false;
            this.Cursor = Cursors.AppStarting;
            SaveBeforeClose();
            this.Cursor = Cursors.Default;
            panel_pic.Enabled = true;
        }

        /// <summary>
        /// Writes the whole map in three steps: the XML data file, a preview thumbnail and, when a
        /// background was replaced, the full site bitmap. Each file is passed to the manager's
        /// connection, and the custom image slots are registered last. The working folders are
        /// cleared of temporary files before writing. A failed XML save shows an error but does not
        /// stop the preview and bitmap steps.
        /// </summary>
        private void SaveBeforeClose()
        {
            menuPanel.Enabled = false;
            DataFileObj dataFile = new DataFileObj();
            dataFile.cameras = new ArrayList();
            dataFile.lines = new ArrayList();
            dataFile.cameras = m_cameraObj;
            dataFile.lines = m_lineObj;
            dataFile.sensors = m_sensorObj;
            dataFile.switches = m_switchObj;
            dataFile.rectangles = m_rectObj;
            dataFile.audios = m_audioObj;
            // Text labels live on the form as Label controls, so they are turned into serializable
            // TextObj entries here.
            dataFile.Textes = ChangeLableToTextObj();
            dataFile.goTos = m_goToObj;
            dataFile.globalSensor = m_globalSensorObj;
            dataFile.presetPoints = m_presetObj;
            dataFile.VideoViewObj = m_xmlVideoViewObj;
            foreach (SensorObj item in m_globalIndicatorObj)
            {
                SensorObj sensor = item;
                sensor.alarmList = item.alarmList;
                dataFile.globalIndicators.Add(sensor);
            }
            dataFile.transmitters = m_transmitterObj;
            dataFile.globalIndicators = m_globalIndicatorObj;
            dataFile.motions = m_motionObj;
            dataFile.customImages = m_customImagesObj;
            // The name color is stored as a palette index, not as a Color value.
            dataFile.colorIndex = ChangeColorToIndex(m_nameColor);

            // The data file is named after the picture box Tag, for example a Tag of "5" gives
            // DataFile/5.xml under the working directory.
            string directory = WORKING_DIRECTOR + "DataFile";
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
            else DeleteTempFiles(directory);
            directory += Path.DirectorySeparatorChar + siteMapPictureBox.Tag.ToString() + ".xml";
            try
            {
                // DataFileObj and SensorObj are passed as the types the serializer must know,
                // because the lists are untyped ArrayLists that hold SensorObj items.
                ObjectXMLSerializer<DataFileObj>.Save(dataFile, directory, new Type[2] { typeof(DataFileObj), typeof(SensorObj) });
                m_siteMapManager.m_ic.UpdateSiteMapDataFile(directory, m_siteMapID.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(LangTranslator.Translate("Unable to save File!") + "\r\n\r\n" + ex.Message,
                       Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The preview goes to its own folder, and its name uses the trimmed Tag with a .jpeg
            // extension.
            directory = WORKING_DIRECTOR + "Preview";
            //Preview
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
            else DeleteTempFiles(directory);

            directory = directory + Path.DirectorySeparatorChar;
            directory = directory + siteMapPictureBox.Tag.ToString().Trim() + ".jpeg";
            Bitmap bitmap = (Bitmap)siteMapPictureBox.Image;
            // The component overlay is drawn by ReDraw onto a transparent bitmap the size of the
            // picture box, kept apart from the background image.
            Bitmap bitmapTemp = new Bitmap(siteMapPictureBox.Width, siteMapPictureBox.Height);
            Graphics graphicTemp = Graphics.FromImage(bitmapTemp);
            ReDraw(graphicTemp);

            // The thumbnail is MAX_CUSTOM_IMG_WIDTH by 180 pixels. The background and then the
            // overlay are each scaled from the full picture box area into it, so the components
            // appear on top of the map.
            Bitmap thumbnailBitmap = new Bitmap(MAX_CUSTOM_IMG_WIDTH, 180);
            Graphics thumbnailGraphics = Graphics.FromImage(thumbnailBitmap);
            thumbnailGraphics.DrawImage(bitmap,
                new Rectangle(0, 0, thumbnailBitmap.Width, thumbnailBitmap.Height),
                0, 0, siteMapPictureBox.Width, siteMapPictureBox.Height,
                GraphicsUnit.Pixel);
            thumbnailGraphics.DrawImage(bitmapTemp,
                new Rectangle(0, 0, thumbnailBitmap.Width, thumbnailBitmap.Height),
                0, 0, siteMapPictureBox.Width, siteMapPictureBox.Height,
                GraphicsUnit.Pixel);
            graphicTemp.Dispose();
            thumbnailGraphics.Dispose();
            // Any old preview is deleted first so that Save writes a new file instead of failing
            // on an existing one.
            if (File.Exists(directory))
                File.Delete(directory);
            thumbnailBitmap.Save(directory, ImageFormat.Jpeg);
            m_siteMapManager.m_ic.UpdateSiteMapPreview(directory, siteMapPictureBox.Tag.ToString());

            //bitmap of site
            if (m_replaceFileName != string.Empty)
            {
                Bitmap bitmapW = new Bitmap(siteMapPictureBox.Width, siteMapPictureBox.Height);
                Graphics graphicW = Graphics.FromImage(bitmapW);
                Brush whiteBrush = new SolidBrush(Color.White);
                // A white fill first, so transparent parts of the background come out white in the
                // JPEG, which has no alpha channel.
                graphicW.FillRectangle(whiteBrush, new Rectangle(0, 0, bitmapW.Width, bitmapW.Height));
                graphicW.DrawImage(siteMapPictureBox.Image,
                    new Rectangle(0, 0, bitmapW.Width, bitmapW.Height),
                    0, 0, bitmapW.Width, bitmapW.Height,
                    GraphicsUnit.Pixel);

                directory = WORKING_DIRECTOR + "Bitmap";
                if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
                else DeleteTempFiles(directory);
                // Unlike the other two files, this one is named after m_siteMapID with a .jpg
                // extension, while the manager update still uses the picture box Tag.
                directory = directory + Path.DirectorySeparatorChar + m_siteMapID.ToString() + ".jpg";
                if (File.Exists(directory))
                    File.Delete(directory);

                bitmapW.Save(directory, ImageFormat.Jpeg);
                m_siteMapManager.m_ic.UpdateSiteMapImage(directory, siteMapPictureBox.Tag.ToString());

                whiteBrush.Dispose();
                graphicW.Dispose();
            }
            //save custom image
            for (int i = 0; i < m_customImageList.Length; i++)
            {
                if (m_customImageList[i] != null)
                    m_siteMapManager.UpdateSiteMapCustomImages(m_customImageList[i].Tag.ToString(), i, siteMapPictureBox.Tag.ToString());
            }
            menuPanel.Enabled = true;
        }

        /// <summary>
        /// Close button. Yes saves and closes, No closes without saving, and Cancel does nothing.
        /// Setting DialogResult closes a modal form and raises FormClosing.
        /// </summary>
        private void toolStripButton_close_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(LangTranslator.Translate("Would you like to save the changes?"), m_title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                button_Save_Click(this, null);
                DialogResult = DialogResult.OK;
            }
            else if (res == DialogResult.No)
            {
                DialogResult = DialogResult.OK;
            }
            // Cleared on Yes and No, so the closing form does not ask about saving again. Cancel
            // keeps it, so a later close still asks.
            if (res != DialogResult.Cancel)
                m_isRequest = false;
        }
        #endregion

        #region Support functions
        /// <summary>
        /// Turns each Label into a TextObj with its color index, position, size, font size and
        /// text. The list order follows m_textObj, and an empty m_textObj gives an empty list.
        /// </summary>
        private ArrayList ChangeLableToTextObj()
        {
            ArrayList textObjs = new ArrayList();
            foreach (System.Windows.Forms.Label item in m_textObj)
            {
                TextObj textObj = new TextObj();
                textObj.color = ChangeColorToIndex(item.ForeColor);
                textObj.location = item.Location;
                textObj.width = item.Width;
                textObj.heigh = item.Height;
                textObj.size = item.Font.Size;
                textObj.text = item.Text;
                textObjs.Add(textObj);
            }
            return textObjs;
        }
        /// <summary>
        /// The reverse of ChangeLableToTextObj: it replaces m_textObj with new Labels. Only the
        /// font size is stored, so every label is rebuilt in one fixed font family.
        /// </summary>
        private void ChangeTextObjToLable(ArrayList textobjs)
        {
            m_textObj.Clear();
            foreach (TextObj item in textobjs)
            {
                System.Windows.Forms.Label txt = new System.Windows.Forms.Label();
                txt.ForeColor = ChangeColorIndexToColor(item.color);
                txt.Location = item.location;
                txt.Width = item.width;
                txt.Height = item.heigh;
                txt.Text = item.text;
                txt.Font = new System.Drawing.Font("Microsoft Sans Serif", item.size);
                m_textObj.Add(txt);
            }
        }
        /// <summary>
        /// Convert SiteMap ID to SiteMap Name
        /// </summary>
        /// <param name="id">SiteMap ID</param>
        /// <returns>Site name</returns>
        string ConvertMapIDToMapName(string id)
        {
            // An empty id gives a single space rather than an empty string, so callers can tell
            // "no map" apart from "not found", which returns "".
            if (id == "")
            {
                return " ";
            }
            foreach (SiteMapObj item in m_SiteMapArray)
            {
                // Matching is numeric, so "07" matches a mapID of 7. A non-numeric id or mapID
                // makes Convert.ToInt32 throw.
                if (Convert.ToInt32(item.mapID) == Convert.ToInt32(id))
                {
                    return item.name;
                }
            }
            return "";
        }
        #endregion

        #region Form activities
        /// <summary>
        /// Prompts only while m_isRequest is set. Cancel stops the close through e.Cancel and
        /// returns before any cleanup. Otherwise it unhooks every event the editor subscribed to
        /// and disposes the child forms, so the manager no longer calls back into a closed editor.
        /// </summary>
        private void SiteMapEditor_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (m_isRequest == true)
            {
                DialogResult res = MessageBox.Show(LangTranslator.Translate("Would you like to save the changes?"), m_title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    button_Save_Click(this, null);
                    DialogResult = DialogResult.OK;
                }
                else if (res == DialogResult.No)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            // Removing a newly built delegate works because delegate equality compares target and
            // method, so it matches the one added earlier.
            m_siteMapManager.OnDataFileReceivedEvent -= new SiteMapManager.DataFileReceivedEvent(m_ic_OnSiteMapDataFileEvent);
            m_siteMapManager.OnBackgroundPicReceivedEvent -= new SiteMapManager.BackgroundPicReceivedEvent(m_ic_OnFileEvent);
            m_siteMapManager.OnSiteMapCustomImageDataFileEvent -= new SiteMapManager.SiteMapCustomImageDataFileEvent(m_siteMapManager_OnSiteMapCustomImageDataFileEvent);
            m_showSiteForm.OnSelectSiteEvent -= new ShowAllSite.SelectSiteEvent(m_showSiteForm_OnSelectSiteEvent);
            if (m_componentTableForm != null)
            {
                m_componentTableForm.OnComponentTableDeleteEvent -= new ComponentTableForm.ComponentTableDeleteEvent(m_componentTableForm_OnComponentTableDeleteEvent);
                m_componentTableForm.OnComponentDeleteEvent -= new ComponentTableForm.ComponentDeleteEvent(m_componentTableForm_OnComponentDeleteEvent);
                m_componentTableForm.OnComponentListDeleteEvent -= new ComponentTableForm.ComponentListDeleteEvent(m_componentTableForm_OnComponentListDeleteEvent);
                m_componentTableForm.Dispose();
            }
            if (m_showSiteForm != null) m_showSiteForm.Dispose();
        }

        /// <summary>
        /// Loads a custom image the manager has downloaded into slot index; -1 means no slot. The
        /// picture is copied into a new Bitmap so the file stream can close without breaking the
        /// image. The map is reloaded and redrawn only when this is the last expected slot,
        /// m_lastCustomImageIndex. Any failure is swallowed and the slot stays as it was.
        /// </summary>
        void m_siteMapManager_OnSiteMapCustomImageDataFileEvent(object sender, string filename, string mapID, int index)
        {
            try
            {
                if (index != -1)
                {
                    Image img = null;
                    using (FileStream fs = new FileStream(filename, FileMode.Open))
                    {
                        using (Image tmp = Image.FromStream(fs))
                            img = new Bitmap(tmp);
                    }
                    m_customImageList[index] = img;
                    // The path kept in Tag is what SaveBeforeClose sends back for this slot.
                    m_customImageList[index].Tag = filename;
                    if (m_lastCustomImageIndex == index)
                    {
                        LoadCamera();
                        CountComponent();
                        ReDraw(m_graphics);
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Runs after a whole component list is deleted in the component table. For each known site
        /// it refills the free index pool of that type with 1 to the maximum; for example, a
        /// maximum of 4 gives 1, 2, 3, 4. siteID is not used.
        /// </summary>
        void m_componentTableForm_OnComponentListDeleteEvent(object sender, ObjectIndex type, int siteID)
        {
            foreach (SiteShortForm site in m_siteShortFormList)
            {
                switch (type)
                {
                    case ObjectIndex.CAMERA://camera
                        site.camIndexes.Clear();
                        for (int i = 1; i <= MAX_CAM_NO; i++) site.camIndexes.Add(i);
                        break;
                    case ObjectIndex.SWITCH://switch
                        site.switchIndexes.Clear();
                        for (int i = 1; i <= MAX_SWITCH_NO; i++) site.switchIndexes.Add(i);
                        break;
                    case ObjectIndex.SENSOR://sensor
                        site.sensorIndexes.Clear();
                        for (int i = 1; i <= MAX_SENSOR_NO; i++) site.sensorIndexes.Add(i);
                        break;
                    case ObjectIndex.MOTION:
                        site.motionIndexes.Clear();
                        // Motion indexes share the sensor maximum, MAX_SENSOR_NO.
                        for (int i = 1; i <= MAX_SENSOR_NO; i++) site.motionIndexes.Add(i);
                        break;
                    // Custom images are not tracked per site, so the shared list is simply
                    // emptied.
                    case ObjectIndex.CUSTOM_IMAGE:
                        m_customImagesObj.Clear();
                        break;
                    case ObjectIndex.VIDEO_VIEW:

                        break;
                }
            }

        }

        /// <summary>
        /// Runs after a single component is deleted. It returns the freed index of that type to
        /// site siteID's pool through the Add*Index helpers.
        /// </summary>
        void m_componentTableForm_OnComponentDeleteEvent(object sender, ObjectIndex type, int siteID, int index)
        {
            foreach (SiteShortForm site in m_siteShortFormList)
            {
                switch (type)
                {
                    case ObjectIndex.CAMERA://camera
                        AddCamIndex(siteID, index);
                        break;
                    case ObjectIndex.SWITCH://switch
                        AddSwitchIndex(siteID, index);
                        break;
                    case ObjectIndex.SENSOR://sensor
                        AddSensorIndex(siteID, index);
                        break;
                    case ObjectIndex.MOTION:
                        AddMotionIndex(siteID, index);
                        break;
                    case ObjectIndex.CUSTOM_IMAGE:
                        int temp;
                        // Removes every custom image whose imageID equals index. After a removal
                        // temp is set to -1, and the loop's increment brings it back to 0, so the
                        // scan restarts from the top and the shifted entries are not skipped.
                        for (temp = 0; temp < m_customImagesObj.Count; temp++)
                        {
                            if (((SensorObj)m_customImagesObj[temp]).imageID == index)
                            {
                                m_customImagesObj.RemoveAt(temp);
                                temp = -1; //reset loop
                            }
                        }
                        break;
                    case ObjectIndex.VIDEO_VIEW:

                        break;
                }
            }
        }

        /// <summary>
        /// Keeps the editor's component count and the toolbar caption in step with the table after
        /// deletions, then repaints the map.
        /// </summary>
        void m_componentTableForm_OnComponentTableDeleteEvent(object sender, int componentCount)
        {
            m_componentCount = componentCount;
            componentTableToolStripButton.Text = "Components Table:" + m_componentCount;
            siteMapPictureBox.Refresh();
        }

        /// <summary>
        /// Central handler for the main toolbar. It hides both option group boxes, then ignores the
        /// buttons that are not components. For a component button it enters add mode, resets the
        /// adjust point, shows the crosshair cursor and checks the limit. It then clears the type
        /// strip, sets m_componentType, runs that type's handler and marks the button checked.
        /// Exceptions are logged, not shown.
        /// </summary>
        private void toolStrip_main_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                groupBoxCustomImages.Visible = false;
                videoViewGroupBox.Visible = false;
                // These buttons have their own Click handlers, so they only hide the group boxes
                // here and do nothing more.
                if (e.ClickedItem == closeToolStripButton || e.ClickedItem == replaceToolStripButton || e.ClickedItem == resetToolStripButton ||
                    e.ClickedItem == saveToolStripButton || e.ClickedItem == selectSiteToolStripButton || e.ClickedItem == componentTableToolStripButton ||
                    e.ClickedItem == toolStripLabel2) return;

                if (e.ClickedItem == cameraToolStripButton || e.ClickedItem == siteIndicatorToolStripButton || e.ClickedItem == linkToolStripButton || e.ClickedItem == lineToolStripButton ||
                    e.ClickedItem == pAToolStripButton || e.ClickedItem == presetToolStripButton || e.ClickedItem == RecToolStripButton || e.ClickedItem == sensorToolStripButton ||
                    e.ClickedItem == speakerToolStripButton || e.ClickedItem == switchToolStripButton || e.ClickedItem == textToolStripButton || e.ClickedItem == videoServerToolStripButton ||
                    e.ClickedItem == globalIndicatorToolStripButton || e.ClickedItem == motionToolStripButton || e.ClickedItem == videoViewToolStripButton ||
                    e.ClickedItem == customImageToolStripButton)
                {
                    // Choosing any component leaves edit or delete mode, and m_isNew marks that
                    // the next click places a new object.
                    m_editMode = EditMode.Add;
                    editModeToolStripButton.Checked = false;
                    deleteModeToolStripButton.Checked = false;
                    resetToolStripButton.Checked = false;
                    m_isNew = true;
                    m_adjustPoint.X = 0;
                    m_adjustPoint.Y = 0;
                    siteMapPictureBox.Cursor = Cursors.Cross;
                }
                if (m_editMode == EditMode.Add)
                {
                    CheckMaximumComponentsAchieve();
                }
                m_isRightClick = false;
                // Cleared here because some type handlers, such as toolStripButton_Global_Click,
                // only add to the type strip.
                toolStrip_type1.Items.Clear();
                if (e.ClickedItem == cameraToolStripButton)
                {
                    m_componentType = ObjectIndex.CAMERA;
                    toolStripButton_camera_Click(cameraToolStripButton, null);
                }
                else if (e.ClickedItem == presetToolStripButton)
                {
                    m_componentType = ObjectIndex.PRESET_POINT;
                    toolStripButton_preset_Click(presetToolStripButton, null);
                }
                else if (e.ClickedItem == siteIndicatorToolStripButton)
                {
                    m_componentType = ObjectIndex.GLOBAL_SENSOR;
                    toolStripButton_Global_Click(siteIndicatorToolStripButton, null);
                }
                else if (e.ClickedItem == linkToolStripButton)
                {
                    m_componentType = ObjectIndex.GO_TO;
                    toolStripButton_GoTo_Click(linkToolStripButton, null);
                }
                else if (e.ClickedItem == lineToolStripButton)
                {
                    m_componentType = ObjectIndex.LINE;
                    toolStripButton_line_Click(lineToolStripButton, null);
                }
                else if (e.ClickedItem == pAToolStripButton)
                {
                    m_componentType = ObjectIndex.PA;
                    toolStripButton_PA_Click(pAToolStripButton, null);
                }
                else if (e.ClickedItem == RecToolStripButton)
                {
                    m_componentType = ObjectIndex.RECT;
                    toolStripButton_Rec_Click(RecToolStripButton, null);
                }
                else if (e.ClickedItem == sensorToolStripButton)
                {
                    m_componentType = ObjectIndex.SENSOR;
                    toolStripButton_Sensor_Click(sensorToolStripButton, null);
                }
                else if (e.ClickedItem == speakerToolStripButton)
                {
                    m_componentType = ObjectIndex.SPEAKER;
                    toolStripButton_speaker_Click(speakerToolStripButton, null);
                }
                else if (e.ClickedItem == switchToolStripButton)
                {
                    m_componentType = ObjectIndex.SWITCH;
                    toolStripButton_Switch_Click(switchToolStripButton, null);
                }
                else if (e.ClickedItem == textToolStripButton)
                {
                    m_componentType = ObjectIndex.TEXT;
                    toolStripButton_Text_Click(textToolStripButton, null);
                }
                else if (e.ClickedItem == globalIndicatorToolStripButton)
                {
                    m_componentType = ObjectIndex.GLOBAL_INDICATOR;
                    toolstripbutton_globalIndicator_Click();
                }
                else if (e.ClickedItem == videoServerToolStripButton)
                {
                    m_componentType = ObjectIndex.TRANSMITTER;
                    toolstripbutton_transmitter_Click();
                }
                else if (e.ClickedItem == motionToolStripButton)
                {
                    m_componentType = ObjectIndex.MOTION;
                    toolStripButton_motion_Click();
                }
                else if (e.ClickedItem == videoViewToolStripButton)
                {
                    m_componentType = ObjectIndex.VIDEO_VIEW;
                    videoViewToolStripButton_Click();
                }
                else if (e.ClickedItem == customImageToolStripButton)
                {
                    m_componentType = ObjectIndex.CUSTOM_IMAGE;
                    toolStripButton_customImage_Click();
                }
                else return;
                CheckOnClick((ToolStripButton)e.ClickedItem);

            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// Makes the toolbar behave like a radio group: it unchecks the listed tool buttons, then
        /// checks the given one.
        /// </summary>
        private void CheckOnClick(ToolStripButton button)
        {
            ToolStripButton[] toolButtons = {cameraToolStripButton, siteIndicatorToolStripButton, linkToolStripButton, lineToolStripButton, pAToolStripButton, RecToolStripButton, sensorToolStripButton,
                speakerToolStripButton, switchToolStripButton, textToolStripButton, selectSiteToolStripButton,presetToolStripButton,videoServerToolStripButton,
                                        globalIndicatorToolStripButton,motionToolStripButton,videoServerToolStripButton,customImageToolStripButton};
            for (int i = 0; i < toolButtons.Length; i++)
            {
                toolButtons[i].Checked = false;
            }
            button.Checked = true;
        }
        /// <summary>
        /// Unchecks the listed tool buttons and hides the video view and custom image option boxes,
        /// leaving no tool shown as active.
        /// </summary>
        private void UncheckAll()
        {
            ToolStripButton[] toolButtons = {cameraToolStripButton, siteIndicatorToolStripButton, linkToolStripButton, lineToolStripButton, pAToolStripButton, RecToolStripButton, sensorToolStripButton,
                speakerToolStripButton, switchToolStripButton, textToolStripButton, selectSiteToolStripButton,presetToolStripButton,videoServerToolStripButton,
                                        globalIndicatorToolStripButton,videoServerToolStripButton,customImageToolStripButton };
            for (int i = 0; i < toolButtons.Length; i++)
            {
                toolButtons[i].Checked = false;
            }
            videoViewGroupBox.Visible = false;
            groupBoxCustomImages.Visible = false;
        }
        /// <summary>
        /// Returns the short label for a site id. Id 0 gives " "; a known id gives its stored short
        /// form. An unknown id is registered with "S" plus the id, for example 12 gives "S12", and
        /// its camera index pool is sized by the manager's camera count for that site, or
        /// MAX_CAM_NO when it reports none.
        /// </summary>
        private string GetSiteShortForm(int newID)
        {
            if (newID == 0) return " ";
            SiteShortForm site = new SiteShortForm();
            InitilizeSiteShortForm(ref site);
            foreach (SiteShortForm item in m_siteShortFormList)
            {
                if (item.site_ID == newID)
                {
                    return item.shortForm;
                }
            }
            site.site_ID = newID;
            site.shortForm = "S" + newID;
            m_siteShortFormList.Add(site);
            ArrayList cameras = m_siteMapManager.GetCameraList(newID.ToString());
            if (cameras.Count > 0)
                SetIndexes(cameras.Count, site.camIndexes);
            else
                SetIndexes(MAX_CAM_NO, site.camIndexes);
            return site.shortForm;
        }
        /// <summary>
        /// Registers the site through GetSiteShortForm and discards the returned short form.
        /// </summary>
        private void AddSiteShortForm(int siteId, string shortFont)
        {
            GetSiteShortForm(siteId);
        }
        /// <summary>
        /// Replaces the background with an image the user picks. Images over 3840x2160 are refused.
        /// The image is copied into a new Bitmap so the file stream can close. On success the
        /// drawing surface is recreated and m_replaceFileName is set, which makes the next save
        /// write the site bitmap. IO errors show their message; any other failure is reported as an
        /// unsupported format and logged.
        /// </summary>
        private void toolStripButton_replace_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    using (FileStream fs = new FileStream(openFileDialog1.FileName, FileMode.OpenOrCreate))
                    {
                        Image img;
                        using (Image tmp = Image.FromStream(fs))
                            img = new Bitmap(tmp);
                        fs.Close();
                        if (img.Width > 3840 || img.Height > 2160)
                        {
                            AutoHideMessageBox messageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("siteMAP editor"),
                                LangTranslator.Translate("The resolution of the selected image is too high, it should be at most 3840x2160."), 5, true);
                            messageBox.Show();
                            return;
                        }

                        // When sizes differ, Yes keeps the current box size, No resizes the box to
                        // the image and Cancel leaves the old picture in place.
                        if (img.Width != siteMapPictureBox.Width || img.Height != siteMapPictureBox.Height)
                        {
                            string message = LangTranslator.Translate("The size of the new picture is different from existing one, would you like to keep the existing picture size?");
                            message = message + "\n\n" + LangTranslator.Translate("Yes: Keep existing picture size");
                            message = message + "\n" + LangTranslator.Translate("No: Use new picture size");
                            message = message + "\n" + LangTranslator.Translate("Cancel: Use existing picture");

                            DialogResult res = MessageBox.Show(message, m_title, MessageBoxButtons.YesNoCancel);
                            if (res == DialogResult.No)
                            {
                                siteMapPictureBox.Width = img.Width;
                                siteMapPictureBox.Height = img.Height;
                            }
                            else if (res == DialogResult.Yes)
                            {
                                //do nothing.
                            }
                            else if (res == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        siteMapPictureBox.Image = img;
                        // The old Graphics belongs to the previous image state, so a new one is
                        // taken for later ReDraw calls.
                        m_graphics = siteMapPictureBox.CreateGraphics();
                        m_replaceFileName = openFileDialog1.FileName;
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(LangTranslator.Translate("Invalid file format has been selected, only jpeg and bitmap are supported."),
                    LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Fills the site list form and shows it over the editor. The part after the first colon of
        /// the button text becomes its label; for example "Site:S3" gives "S3". Text without a
        /// colon leaves the label unchanged.
        /// </summary>
        private void toolStripButton_SelectSite_Click(object sender, EventArgs e)
        {
            m_showSiteForm.SetListView(m_siteShortFormList);
            string[] textParts = selectSiteToolStripButton.Text.Split(':');
            if (textParts.Length >= 2)
                m_showSiteForm.SetLableText(textParts[1]);

            m_showSiteForm.SetLocation(this.Location, this.Size);
            m_showSiteForm.Visible = true;
            m_showSiteForm.BringToFront();

        }

        /// <summary>
        /// Moves a popup so it stays inside the form. If it would overflow right or bottom, it
        /// opens to the left or above the mouse instead, clamped at 0. For example, a form 800
        /// wide, mouse X 700 and width 200 gives 900 &gt; 800, so X becomes 500; with width 900 and
        /// mouse X 100, X would be -800 and is clamped to 0.
        /// </summary>
        private Point CalculatePropertiesFormPosition(Point mousePo, int width, int heigh)
        {
            Point newPo = mousePo;
            if (mousePo.X + width > this.Width)
            {
                newPo.X -= width;
                if (newPo.X < 0)
                    newPo.X = 0;
            }
            if (mousePo.Y + heigh > this.Height)
            {
                newPo.Y -= heigh;
                if (newPo.Y < 0)
                    newPo.Y = 0;
            }
            return newPo;
        }
        #endregion
    }

}
