/*
 * Keeps, for each site in m_siteShortFormList, pools of free IDs for cameras, sensors, switches
 * and motion components, and handles several toolbar, keyboard, image-tile and tree-view events of
 * the site map editor. A new component's ID is read from a pool with a GetNew method, which does
 * not remove it. A Delete…Index call then takes that ID out of the pool, and an Add…Index call
 * puts it back. On a Delete-key removal, this return happens for cameras, sensors and switches.
 * The shared m_componentCount is checked against MAX_COMPONENTS_NO before components are added,
 * lowered when they are removed, and passed by reference to the component table. Custom image
 * tiles and video-view tree nodes fill the current custom image or video view object and then
 * start a drag-and-drop copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;

using LangTranslationLib;
using CommonClass;

using System.Drawing.Drawing2D;

using QuariRo;

namespace VV.SiteMapCtrl
{
    public partial class SiteMapEditor : Form
    {
        
        //== sitemap area new ID
        private void InitilizeSiteShortForm(ref SiteShortForm site)
        {
            
            // Gives the site four new, empty pools, replacing any lists it held before. The
            // sensor, switch and motion pools are then filled through SetIndexes. The motion pool
            // uses the same bound as sensors. The camera pool is left empty here, so GetNewCamNo
            // returns -1 for this site until AddCamIndex puts IDs into it.
            site.camIndexes = new ArrayList();
            site.switchIndexes = new ArrayList();
            site.sensorIndexes = new ArrayList();
            site.motionIndexes = new ArrayList();
            
            SetIndexes(MAX_SENSOR_NO, site.sensorIndexes);
            SetIndexes(MAX_SWITCH_NO, site.switchIndexes);
            SetIndexes(MAX_SENSOR_NO, site.motionIndexes);
        }
        /// <summary>
        /// Returns the smallest ID in the site's camera pool without removing it. The caller must
        /// call DeleteCamIndex to mark it used; otherwise the next call returns the same ID. If no
        /// site matches, it returns 1. If the site's pool is empty, it returns -1.
        /// </summary>
        private int GetNewCamNo(int siteID)
        {
            int iRet = 1;
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {                    
                    if (ssf.camIndexes.Count < 1)
                    {
                        iRet = -1;
                        break;
                    }
                    // Sorting changes the stored pool in place, so index 0 holds the smallest free
                    // ID. For example, {5, 2, 9} becomes {2, 5, 9} and 2 is returned. Each element
                    // must be a boxed int, or the cast fails.
                    ssf.camIndexes.Sort();
                    int camID = (int)ssf.camIndexes[0];
                    iRet = camID;
                    break;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Works like GetNewCamNo on the sensor pool. It returns the smallest free sensor ID
        /// without removing it, 1 for an unknown site, and -1 when the pool is empty.
        /// </summary>
        private int GetNewSensorID(int siteID)
        {
            int iRet = 1;
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {                    
                    if (ssf.sensorIndexes.Count < 1)
                    {
                        iRet = -1;
                        break;
                    }
                    // The sort is kept in the stored list, so later reads of this pool see it in
                    // ascending order.
                    ssf.sensorIndexes.Sort();
                    int sensorID = (int)ssf.sensorIndexes[0];
                    iRet = sensorID;
                    break;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Works like GetNewSensorID on the motion pool. It returns 1 when no site matches and -1
        /// when the site has no free motion IDs left.
        /// </summary>
        private int GetNewMotionID(int siteID)
        {
            int iRet = 1;
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {                    
                    if (ssf.motionIndexes.Count < 1)
                    {
                        iRet = -1;
                        break;
                    }
                    ssf.motionIndexes.Sort();
                    int MotionID = (int)ssf.motionIndexes[0];
                    iRet = MotionID;
                    break;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Works like GetNewSensorID on the switch pool. The result stays in the pool until
        /// DeleteSwitchIndex removes it.
        /// </summary>
        private int GetNewSwitchID(int siteID)
        {
            int iRet = 1;
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    
                    if (ssf.switchIndexes.Count < 1)
                    {
                        iRet = -1;
                        break;
                    }
                    ssf.switchIndexes.Sort();
                    int switchID = (int)ssf.switchIndexes[0];
                    iRet = switchID;
                    break;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Returns a camera ID to the site's free pool. The Contains check keeps each ID in the
        /// pool at most once. An unknown site is ignored without error. The ID is appended
        /// unsorted; GetNewCamNo sorts before reading.
        /// </summary>
        private void AddCamIndex(int siteID, int id)
        {
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    if (ssf.camIndexes.Contains(id))
                        break;
                    ssf.camIndexes.Add(id);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Returns a sensor ID to the site's free pool. It skips IDs already present and does
        /// nothing for an unknown site.
        /// </summary>
        private void AddSensorIndex(int siteID, int id)
        {
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    if (ssf.sensorIndexes.Contains(id))
                        break;
                    ssf.sensorIndexes.Add(id);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns a motion ID to the site's free pool. Duplicates are skipped, so returning the
        /// same ID twice leaves one copy.
        /// </summary>
        private void AddMotionIndex(int siteID, int id)
        {
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    if (ssf.motionIndexes.Contains(id))
                        break;
                    ssf.motionIndexes.Add(id);
                    break;
                }
            }
        }
        /// <summary>
        /// Returns a switch ID to the site's free pool. If the ID is already free, or no site
        /// matches, the pool is left as it was.
        /// </summary>
        private void AddSwitchIndex(int siteID, int id)
        {
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    if (ssf.switchIndexes.Contains(id))
                        break;
                    ssf.switchIndexes.Add(id);
                    break;
                }
            }
        }
        /// <summary>
        /// Marks a camera ID as used by taking it out of the site's pool. ArrayList.Remove compares
        /// boxed ints by value and removes only the first match. An ID that is not in the pool, or
        /// an unknown site, changes nothing.
        /// </summary>
        private void DeleteCamIndex(int siteID, int id)
        {
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    ssf.camIndexes.Remove(id);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Marks a sensor ID as used by removing it from the site's free pool. It has no effect if
        /// the ID is absent.
        /// </summary>
        private void DeleteSensorIndex(int siteID, int id)
        {
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    ssf.sensorIndexes.Remove(id);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Marks a motion ID as used by removing it from the site's free pool.
        /// </summary>
        private void DeleteMotionIndex(int siteID, int id)
        {
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    ssf.motionIndexes.Remove(id);
                    break;
                }
            }
        }

        /// <summary>
        /// Marks a switch ID as used by removing it from the site's free pool.
        /// </summary>
        private void DeleteSwitchIndex(int siteID, int id)
        {
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    ssf.switchIndexes.Remove(id);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Returns the site's camera pool list itself, not a copy, so changes made through it alter
        /// the pool. It returns null when no site matches, and callers must check for that.
        /// </summary>
        private ArrayList GetCamIndexArrayList(int siteID)
        {
            ArrayList retList = null;
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    retList = ssf.camIndexes;
                    break;
                }
            }
            return retList;
        }
        
        /// <summary>
        /// Returns the stored sensor pool for the site, or null for an unknown site.
        /// </summary>
        private ArrayList GetSensorIndexArrayList(int siteID)
        {
            ArrayList retList = null;
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    retList = ssf.sensorIndexes;
                    break;
                }
            }
            return retList;
        }
        /// <summary>
        /// Returns the stored motion pool for the site, or null for an unknown site.
        /// </summary>
        private ArrayList GetMotionIndexArrayList(int siteID)
        {
            ArrayList retList = null;
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    retList = ssf.motionIndexes;
                    break;
                }
            }
            return retList;
        }
        
        /// <summary>
        /// Returns the stored switch pool for the site, or null for an unknown site.
        /// </summary>
        private ArrayList GetSwitchIndexArrayList(int siteID)
        {
            ArrayList retList = null;
            foreach (SiteShortForm ssf in m_siteShortFormList)
            {
                if (siteID == ssf.site_ID)
                {
                    retList = ssf.switchIndexes;
                    break;
                }
            }
            return retList;
        }
        
        /// <summary>
        /// Creates the component table form on first use and subscribes its three delete events
        /// only then, so repeated clicks do not attach duplicate handlers. On every click, the
        /// current count (by reference) and every component list are passed in again, so the table
        /// reflects the map as it is now.
        /// </summary>
        private void toolStripLabel_componentCount_Click(object sender, EventArgs e)
        {
            if (m_componentTableForm == null)
            {
                m_componentTableForm = new ComponentTableForm();
                m_componentTableForm.OnComponentTableDeleteEvent += new ComponentTableForm.ComponentTableDeleteEvent(m_componentTableForm_OnComponentTableDeleteEvent);
                m_componentTableForm.OnComponentDeleteEvent += new ComponentTableForm.ComponentDeleteEvent(m_componentTableForm_OnComponentDeleteEvent);
                m_componentTableForm.OnComponentListDeleteEvent += new ComponentTableForm.ComponentListDeleteEvent(m_componentTableForm_OnComponentListDeleteEvent);
            }
            m_componentTableForm.SetComponentCount(ref m_componentCount);
            m_componentTableForm.SetCameraList(m_cameraObj);
            m_componentTableForm.SetGlobalSensorList(m_globalSensorObj);
            m_componentTableForm.SetLabelList(m_textObj);
            m_componentTableForm.SetLine(m_lineObj);
            m_componentTableForm.SetLinkList(m_goToObj);                                    
            m_componentTableForm.SetPresetPointList(m_presetObj);
            m_componentTableForm.SetRectList(m_rectObj);
            m_componentTableForm.SetSensorList(m_sensorObj);
            m_componentTableForm.SetSwitchList(m_switchObj);
            m_componentTableForm.SetAudioList(m_audioObj);
            m_componentTableForm.SetTransmitterList(m_transmitterObj);
            m_componentTableForm.SetGlobalIndicatorList(m_globalIndicatorObj);
            m_componentTableForm.SetMotionList(m_motionObj);
            m_componentTableForm.SetViewViewList(m_xmlVideoViewObj);
            m_componentTableForm.SetCustomImageList(m_customImagesObj);
            try
            {
                // ShowDialog is modal and returns only after the table is closed. If building or
                // showing the table throws, the form is hidden instead of leaving the editor in a
                // half-open state.
                m_componentTableForm.UpdateTreeViewComponentsList();
                m_componentTableForm.Location = Control.MousePosition;
                m_componentTableForm.ShowDialog();
                m_componentTableForm.BringToFront();
            }
            catch 
            {
                m_componentTableForm.Visible = false;
            }
        }

        /// <summary>
        /// Switches between delete and edit modes from the system toolbar. In either mode, any
        /// pending add is cancelled, the type strip is emptied, and exactly one mode button stays
        /// checked. Any other item, including the reset button, leaves index at -1, so the mode and
        /// check states are unchanged; only the two panels are hidden.
        /// </summary>
        private void toolStrip_system_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                videoViewGroupBox.Visible = false;
                groupBoxCustomImages.Visible = false;
                // The array order matches the index values set below: 0 for delete and 1 for edit.
                // The loop uses this order to check only the chosen button.
                ToolStripButton[] buttons = {deleteModeToolStripButton,editModeToolStripButton, resetToolStripButton };
                int index = -1;

                if (e.ClickedItem == deleteModeToolStripButton)
                {
                    m_editMode = EditMode.Delete;
                    index = 0;
                    m_isNew = false;
                    UncheckAll();
                    siteMapPictureBox.Cursor = Cursors.No;
                }
                else if (e.ClickedItem == editModeToolStripButton)
                {
                    m_editMode = EditMode.Edit;
                    index = 1;
                    m_isNew = false;
                    UncheckAll();
                    siteMapPictureBox.Cursor = Cursors.Default;
                }

                // Clearing m_componentType and the type strip stops a component type that was
                // chosen in add mode from still being placed after the mode changes.
                if (index != -1)
                {
                    m_componentType = ObjectIndex.NONE;
                    toolStrip_type1.Items.Clear();
                    for (int i = 0; i < buttons.Length; i++)
                    {
                        if (i == index)
                            buttons[i].Checked = true;
                        else
                            buttons[i].Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
        
        // == check component max count
        private bool CheckMaximumComponentsAchieve()
        {
            // The map holds at most MAX_COMPONENTS_NO (100) components. The transmitter, indicator
            // and motion handlers check the same limit.
            if (m_componentCount >= MAX_COMPONENTS_NO)
            {
                // The name aside, the method returns false when the map is full and true when
                // there is room, so callers add only on true. A fresh auto-hiding box is built at
                // the editor's current location and size each time.
                m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("siteMAP editor"), LangTranslator.Translate("Maximum components number is achieved"), 5, false);
                m_componentFullMessageBox.Show();
                return false;
            }
            return true;

        }
        
        /// <summary>
        /// Each drop-down item's Tag holds a colour index, which is converted to the colour used
        /// for component names. The split button takes the item's image as a swatch, and the map is
        /// redrawn so names use the new colour.
        /// </summary>
        private void toolStripSplitButton1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem tsi = e.ClickedItem;
            colorToolStripSplitButton.Image = tsi.Image;
            m_nameColor = ChangeColorIndexToColor(Convert.ToInt32(tsi.Tag));
            siteMapPictureBox.Refresh();
        }
        
        private void SiteMapEditor_KeyUp(object sender, KeyEventArgs e)
        {
            // 46 equals Keys.Delete. The switch removes the selected component of the current type
            // from its list and lowers the component count.
            if (e.KeyValue == 46)
            {
                try
                {
                    switch (m_componentType)
                    {
                        case ObjectIndex.CAMERA:
                            // Contains guards against deleting a camera that is no longer in the
                            // list. Only then is its ID returned to the site's camera pool, so
                            // GetNewCamNo can hand it out again.
                            if (m_cameraObj.Contains(m_currentCameraObj))
                            {
                                AddCamIndex(m_currentCameraObj.siteID, m_currentCameraObj.cameraID);
                                m_cameraObj.Remove(m_currentCameraObj);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.GLOBAL_SENSOR:
                            if (m_globalSensorObj.Contains(m_currentGlobalS))
                            {
                                m_globalSensorObj.Remove(m_currentGlobalS);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.GO_TO:
                            if (m_goToObj.Contains(m_currentGoToObj))
                            {
                                m_goToObj.Remove(m_currentGoToObj);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.LINE:
                            if (m_lineObj.Contains(m_currentLine))
                            {
                                m_lineObj.Remove(m_currentLine);

                            }
                            m_componentCount--;
                            break;
                        // PA and speaker components share the audio list, so one removal covers
                        // both types.
                        case ObjectIndex.PA:
                        case ObjectIndex.SPEAKER:
                            if (m_audioObj.Contains(m_currentAudioObj))
                            {
                                m_audioObj.Remove(m_currentAudioObj);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.PRESET_POINT:
                            if (m_presetObj.Contains(m_currentPresetP))
                            {
                                m_presetObj.Remove(m_currentPresetP);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.RECT:
                            if (m_rectObj.Contains(m_currentRect))
                            {
                                m_rectObj.Remove(m_currentRect);
                            }

                            m_componentCount--;
                            break;
                        case ObjectIndex.SENSOR:
                            if (m_sensorObj.Contains(m_currentSensorObj))
                            {
                                // The sensor's ID goes back to its site's pool before the object
                                // is removed, while its siteID and sensorID can still be read.
                                AddSensorIndex(m_currentSensorObj.siteID, m_currentSensorObj.sensorID);
                                m_sensorObj.Remove(m_currentSensorObj);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.SWITCH:
                            if (m_switchObj.Contains(m_currentSwitchObj))
                            {
                                // The switch's ID goes back to its site's pool, the same as for
                                // cameras and sensors.
                                AddSwitchIndex(m_currentSwitchObj.siteID, m_currentSwitchObj.switchID);
                                m_switchObj.Remove(m_currentSwitchObj);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.TEXT:
                            if (m_textObj.Contains(m_currentText))
                            {
                                m_textObj.Remove(m_currentText);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.GLOBAL_INDICATOR:
                            if (m_globalIndicatorObj.Contains(m_currentGlobalIndicatorObj))
                            {
                                m_globalIndicatorObj.Remove(m_currentGlobalIndicatorObj);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.TRANSMITTER:
                            if (m_transmitterObj.Contains(m_currentTransmitterObj))
                            {
                                m_transmitterObj.Remove(m_currentTransmitterObj);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.MOTION:
                            if (m_motionObj.Contains(m_currentMotionObj))
                            {
                                m_motionObj.Remove(m_currentMotionObj);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.VIDEO_VIEW:
                            if (m_xmlVideoViewObj.Contains(m_currentXMLVideoViewObj))
                            {
                                m_xmlVideoViewObj.Remove(m_currentXMLVideoViewObj);
                                m_componentCount--;
                            }
                            break;
                        case ObjectIndex.CUSTOM_IMAGE:
                            if (m_customImagesObj.Contains(m_currentCustomImageObj))
                            {
                                m_customImagesObj.Remove(m_currentCustomImageObj);
                                m_componentCount--;
                            }
                            break;
                    }
                    // After any delete, the selection is cleared and the highlight rectangle is
                    // reset to empty, so the redraw shows no selection frame.
                    m_componentType = ObjectIndex.NONE;
                    m_rectangle = new Rectangle();
                    siteMapPictureBox.Refresh();
                }
                catch (Exception ex)
                {
                    MelveTix.AsyncLogWriter.logCatch(this, ex);
                }
                

            }
            
        }

        /// <summary>
        /// Runs once the form is first displayed. The full-map message box is built here so the
        /// transmitter handler, which shows it without creating it, has an instance. The form
        /// title, every control, and the component context menu are then translated.
        /// </summary>
        private void SiteMapEditor_Shown(object sender, EventArgs e)
        {
            m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("siteMAP editor"), LangTranslator.Translate("Maximum components number is achieved"), 5, false);
            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
            LangTranslator.TranslateContextMenuStrip(contextMenuStrip_component);
        }

        /// <summary>
        /// Fills the custom-image panel with one 170x60 tile per slot in m_customImageList,
        /// including empty slots. Empty tiles get a hint from the Paint handler. Each tile's Tag
        /// holds its slot index, which the handlers use to find the image.
        /// </summary>
        private void toolStripButton_customImage_Click()
        {
            flowLayoutPanelCustomImage.Controls.Clear();
            groupBoxCustomImages.Visible = true;
            groupBoxCustomImages.Height = siteMapPictureBox.Height;
            for (int i = 0; i < m_customImageList.Length; i++)
            {
                PictureBox pictureBoxCustomImage = new PictureBox();
                pictureBoxCustomImage.BackgroundImage = m_customImageList[i];
                pictureBoxCustomImage.BackgroundImageLayout = ImageLayout.Zoom;
                // A loaded image is zoomed if it is at least as wide or as tall as the tile, and
                // centred at its own size otherwise. An empty slot keeps the Zoom layout with no
                // image.
                if (m_customImageList[i] != null)
                {
                    if (m_customImageList[i].Width >= pictureBoxCustomImage.Width
                        || m_customImageList[i].Height >= pictureBoxCustomImage.Height)
                        pictureBoxCustomImage.BackgroundImageLayout = ImageLayout.Zoom;
                    else
                        pictureBoxCustomImage.BackgroundImageLayout = ImageLayout.Center;
                }
                pictureBoxCustomImage.BorderStyle = BorderStyle.Fixed3D;
                pictureBoxCustomImage.Size = new Size(170, 60);
                pictureBoxCustomImage.Tag = i;
                pictureBoxCustomImage.Cursor = Cursors.Hand;

                //== event handlers
                pictureBoxCustomImage.MouseDown += new MouseEventHandler(customImagePictureBox_MouseDown);
                pictureBoxCustomImage.MouseHover += new EventHandler(customImagePictureBox_MouseHover);
                pictureBoxCustomImage.MouseLeave += new EventHandler(customImagePictureBox_MouseLeave);
                pictureBoxCustomImage.Paint += new PaintEventHandler(customImagePictureBox_Paint);

                flowLayoutPanelCustomImage.Controls.Add(pictureBoxCustomImage);
            }
        }
        /// <summary>
        /// Draws a hint on each tile, chosen by whether its slot holds an image. The text starts at
        /// the left edge and is centred vertically: y = Height/2 - textHeight/2. For example, a
        /// 60-pixel tile and 14-pixel text give y = 23.
        /// </summary>
        private void customImagePictureBox_Paint(object sender, PaintEventArgs e)
        {
            PictureBox Pb = (PictureBox)sender;
            if (m_customImageList[Convert.ToInt32(Pb.Tag.ToString())] == null)
            {
                Font f = new Font(FontFamily.GenericSerif, 9);
                Brush b = new SolidBrush(Color.Blue);
                string hint = LangTranslator.Translate("Double click to select an image");
                e.Graphics.DrawString(hint, f, b, new PointF(0, Pb.Height/2 - e.Graphics.MeasureString(hint, f).Height/2));
            }
            else
            {
                Font f = new Font(FontFamily.GenericSerif, 9);
                Brush b = new SolidBrush(Color.Red);
                string hint = LangTranslator.Translate("Drag here to add to map");
                e.Graphics.DrawString(hint, f, b, new PointF(0, Pb.Height / 2 - e.Graphics.MeasureString(hint, f).Height / 2));
            }
        }
        
        /// <summary>
        /// Removes the hover highlight when the pointer leaves a tile.
        /// </summary>
        private void customImagePictureBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox Pcb = (PictureBox)sender;
            Pcb.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Highlights a tile with the system info colour while the pointer rests on it.
        /// </summary>
        private void customImagePictureBox_MouseHover(object sender, EventArgs e)
        {
            PictureBox Pcb = (PictureBox)sender;
            Pcb.BackColor = SystemColors.Info;
        }

        // == user click a custom image
        private void customImagePictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press paints the tile yellow. A double press loads an image into the tile's
            // slot. A single press on a filled slot starts dragging that image onto the map.
            PictureBox Pb = (PictureBox)sender;
            Pb.BackColor = Color.Yellow;
            // == add new custom image
            if (e.Clicks == 2) // if the mouse button double click then add new image
            {
                if (openFileDialogCustomImage.ShowDialog() == DialogResult.OK)
                {                    
                    if (File.Exists(openFileDialogCustomImage.FileName))
                    {
                        FileInfo info = new FileInfo(openFileDialogCustomImage.FileName);
                        // The extension must exactly match one of the three lowercase strings. Any
                        // other extension shows an error and leaves the slot unchanged.
                        if(info.Extension != ".bmp" && info.Extension != ".png" && info.Extension != ".jpg")
                        {
                            MessageBox.Show(LangTranslator.Translate("Image format is not supported"),
                                            LangTranslator.Translate("Error"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            return;
                        }
                        using (FileStream fs = new FileStream(openFileDialogCustomImage.FileName, FileMode.Open))
                        {
                            try
                            {
                                Image img;
                                // Copying into a new Bitmap lets the source image and its stream
                                // be closed. GDI+ needs the stream kept open for the lifetime of
                                // an image loaded with Image.FromStream.
                                using (Image src = Image.FromStream(fs))
                                    img = new Bitmap(src);
                                fs.Close();
                                // The width and height limits are checked after decoding. A
                                // rejected image leaves the slot unchanged; the early return still
                                // disposes the stream through using.
                                if (img.Width > MAX_CUSTOM_IMG_WIDTH || img.Height > MAX_CUSTOM_IMG_HEIGHT)
                                {
                                    MessageBox.Show(LangTranslator.Translate("Image resolution must be less than") + " " 
                                                    + MAX_CUSTOM_IMG_WIDTH + " x " + MAX_CUSTOM_IMG_HEIGHT,
                                                    LangTranslator.Translate("Error"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    return;
                                }
                                FileInfo fi = new FileInfo(openFileDialogCustomImage.FileName);
                                // 102400 bytes is 100 x 1024, which matches the 100KB in the
                                // message. A file of exactly that size is rejected.
                                if (fi.Length >= 102400)
                                {
                                    MessageBox.Show(LangTranslator.Translate("Image file size must be less 100KB"),
                                                    LangTranslator.Translate("Error"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    return;
                                }
                                // The slot keeps the decoded copy, and its Tag keeps the source
                                // file path. The tile shows the same image with the same
                                // zoom-or-centre rule used when the panel is built.
                                m_customImageList[Convert.ToInt32(Pb.Tag.ToString())] = img;
                                m_customImageList[Convert.ToInt32(Pb.Tag.ToString())].Tag = openFileDialogCustomImage.FileName;
                                Pb.BackgroundImage = img;
                                if (img.Width >= Pb.Width || img.Height >= Pb.Height)
                                    Pb.BackgroundImageLayout = ImageLayout.Zoom;
                                else
                                    Pb.BackgroundImageLayout = ImageLayout.Center;
                                // Clearing the dialog's file name stops the previous selection
                                // from being offered again. The map is refreshed so placed
                                // components that use this slot are redrawn.
                                openFileDialogCustomImage.FileName = "";
                                siteMapPictureBox.Refresh();
                            }
                            catch
                            {
                                MessageBox.Show(LangTranslator.Translate("Incorrect image format."),
                                                LangTranslator.Translate("Error"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("File not find."),
                                        LangTranslator.Translate("Error"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }
                }                        
            }
            else // if the mouse button down then drag the image
            {
                // Empty slots cannot be dragged. For a filled slot, the editor enters add mode for
                // a new component, records the slot number as the image ID, and starts a copy drag
                // that carries the tile.
                if (m_customImageList[Convert.ToInt32(Pb.Tag.ToString())] != null)
                {
                    m_editMode = EditMode.Add;
                    m_isNew = true;
                    m_currentCustomImageObj.imageID = Convert.ToInt32(Pb.Tag.ToString());
                    this.DoDragDrop(Pb, DragDropEffects.Copy);
                }
            }
        }

        private void CustomImage_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Shows the transmitter type buttons, one for each image in imageList_smallTxLabel, with
        /// the first one checked. In add mode with room left, it also prepares a transmitter with
        /// image 0 on the current site. m_componentType is not set here; Transmitter_Click sets it.
        /// </summary>
        private void toolstripbutton_transmitter_Click()
        {

            if (m_editMode == EditMode.Add && m_componentCount < MAX_COMPONENTS_NO)
            {
                m_currentTransmitterObj = new SensorObj();
                m_currentTransmitterObj.imageID = 0;
                m_currentTransmitterObj.siteID = m_siteID;
            }
            toolStrip_Type1Collections.Clear();
            toolStrip_type1.Items.Clear();
            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Type:")));
            for (int i = 0; i < imageList_smallTxLabel.Images.Count; i++)
            {
                ToolStripButton toolButton = new ToolStripButton();
                toolButton.Image = imageList_smallTxLabel.Images[i];
                toolButton.ImageScaling = ToolStripItemImageScaling.None;
                // The button's Tag holds its image index, and Transmitter_Click reads it back as
                // the transmitter's imageID.
                toolButton.Tag = i;
                toolButton.AutoSize = false;
                toolButton.Size = new Size(36, 37);
                toolButton.Click += new EventHandler(Transmitter_Click);
                toolButton.CheckOnClick = true;
                
                toolStrip_type1.Items.Add(toolButton);

                // The buttons are also kept in toolStrip_Type1Collections so Transmitter_Click can
                // uncheck them all and keep one selection.
                toolStrip_Type1Collections.Add(toolButton);

                if (i == 0)
                    toolButton.Checked = true; 
            }
        }

        // == user clicked transmitter type
        private void Transmitter_Click(object sender, EventArgs e)
        {
            // CheckOnClick alone would let several buttons be checked, or none. Unchecking all and
            // then checking the sender gives radio-button behaviour.
            ToolStripButton tsButton = (ToolStripButton) sender;
            foreach (ToolStripButton btn in toolStrip_Type1Collections)
            {
                btn.Checked = false;
            }
            tsButton.Checked = true;

            if (m_editMode == EditMode.Add)
            {                
                // When the map is full, the type is reset so nothing is placed, and the message
                // box built in SiteMapEditor_Shown is shown.
                if (m_componentCount >= MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.NONE;
                    m_componentFullMessageBox.Show();
                    return;
                }

                m_componentType = ObjectIndex.TRANSMITTER;
                m_currentTransmitterObj = new SensorObj();
                m_currentTransmitterObj.imageID = Convert.ToInt32(tsButton.Tag.ToString());                
            }
            else if (m_editMode == EditMode.Edit && m_componentType == ObjectIndex.TRANSMITTER)
            {
                m_currentTransmitterObj.imageID = Convert.ToInt32(tsButton.Tag);
            }
        }

        /// <summary>
        /// Prepares a global indicator with image 0 whose alarm list holds the current site ID, in
        /// add mode and only when there is room. It then adds a label and a single, already-checked
        /// type button to the type strip.
        /// </summary>
        private void toolstripbutton_globalIndicator_Click()
        {
            if (m_editMode == EditMode.Add && m_componentCount < MAX_COMPONENTS_NO)
            {
                m_currentGlobalIndicatorObj = new SensorObj();
                m_currentGlobalIndicatorObj.alarmList = new ArrayList();
                m_currentGlobalIndicatorObj.imageID = 0;
                m_currentGlobalIndicatorObj.alarmList.Clear();
                m_currentGlobalIndicatorObj.alarmList.Add(m_siteID);
            }
            ToolStripButton toolButton = new ToolStripButton();
            toolButton.Image = globalIndicatorToolStripButton.Image;
            toolButton.ImageScaling = ToolStripItemImageScaling.None;
            toolButton.Tag = 0;
            toolButton.AutoSize = false;
            toolButton.Size = new Size(36, 37);
            toolButton.Click += new EventHandler(GIndicator_Click);
            toolButton.CheckOnClick = true;
            toolButton.Checked = true; 

            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Type:")));
            toolStrip_type1.Items.Add(toolButton);
        }

        /// <summary>
        /// Selecting the indicator type forces add mode even from edit mode, and creates a new
        /// indicator bound to the current site. When the map is full, the type is cleared and a new
        /// full-map message box is shown instead.
        /// </summary>
        private void GIndicator_Click(object sender, EventArgs e)
        {
            if (m_componentCount < MAX_COMPONENTS_NO)
            {
                m_editMode = EditMode.Add;

                m_componentType = ObjectIndex.GLOBAL_INDICATOR;
                m_currentGlobalIndicatorObj = new SensorObj();
                m_currentGlobalIndicatorObj.alarmList = new ArrayList();
                m_currentGlobalIndicatorObj.imageID = 0;
                m_currentGlobalIndicatorObj.alarmList.Clear();
                m_currentGlobalIndicatorObj.alarmList.Add(m_siteID);                
            }
            else
            {
                m_componentType = ObjectIndex.NONE;
                m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("siteMAP editor"), LangTranslator.Translate("Maximum components number is achieved"), 5, false);
                m_componentFullMessageBox.Show();
            }

        }
        /// <summary>
        /// In add mode with room left, selects the motion type and prepares a motion component with
        /// image 0. It then adds a label and one checked motion button to the type strip.
        /// </summary>
        private void toolStripButton_motion_Click()
        {
            if (m_editMode == EditMode.Add && m_componentCount < MAX_COMPONENTS_NO)
            {
                m_currentMotionObj = new SensorObj();
                //== the tx motion with different image index, but both psoint to 0
                m_currentMotionObj.imageID = 0;
                m_componentType = ObjectIndex.MOTION;
            }
            ToolStripButton toolButton = new ToolStripButton();
            toolButton.Image = motionToolStripButton.Image;
            toolButton.ImageScaling = ToolStripItemImageScaling.None;
            toolButton.AutoSize = false;
            toolButton.Size = new Size(36, 37);
            toolButton.Click += new EventHandler(Motion_Click);
            toolButton.CheckOnClick = true;
            toolButton.Checked = true;

            
            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Type:")));
            toolStrip_type1.Items.Add(toolButton);
        }

        /// <summary>
        /// Like GIndicator_Click: it switches to add mode and prepares a new motion component, or
        /// clears the type and shows the full-map message when the limit is reached.
        /// </summary>
        private void Motion_Click(object sender, EventArgs e)
        {
            if (m_componentCount < MAX_COMPONENTS_NO)
            {
                m_editMode = EditMode.Add;

                m_componentType = ObjectIndex.MOTION;
                m_currentMotionObj = new SensorObj();
                //== the tx motion with different image index, but both psoint to 0
                m_currentMotionObj.imageID = 0;
            }
            else
            {
                m_componentType = ObjectIndex.NONE;
                m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("siteMAP editor"), LangTranslator.Translate("Maximum components number is achieved"), 5, false);
                m_componentFullMessageBox.Show();
            }
            
        }

        /// <summary>
        /// Deletes each file directly inside path; subfolders and their contents are not touched.
        /// Exceptions are not caught here, so a missing folder or a locked file stops the loop, and
        /// the caller receives the exception.
        /// </summary>
        private void DeleteTempFiles(string path)
        {
            string[] files = Directory.GetFiles(path);
            foreach (string file in files)
            {                
                File.Delete(file);
            }
        }

        /// <summary>
        /// Builds the group-view tree only when it has no nodes, so the manager loads the views
        /// once and later calls reuse the nodes. Each call then sorts, expands, and shows the
        /// panel. BeginUpdate and EndUpdate prevent redrawing while the tree changes.
        /// </summary>
        private void ShowVideoViewTree()
        {
            videoViewTreeView.BeginUpdate();
            if (videoViewTreeView.Nodes.Count < 1)
            {
                TreeNode rootNode = new TreeNode(GROUP_VIEW);
                m_siteMapManager.GetGroupVideoViewList();
                m_siteMapManager.BuildTreeViewNodes(rootNode, SiteTreeViewManager.RootViewListTreeViewType.GroupViews);
                videoViewTreeView.Nodes.Add(rootNode);
            }
            videoViewTreeView.Sort();
            videoViewTreeView.ExpandAll();

            videoViewTreeView.EndUpdate();
            videoViewGroupBox.Visible = true;
        }

        /// <summary>
        /// Only child nodes can be dragged, so the root GROUP_VIEW node cannot. The view type and
        /// short form are set before the node is checked, so they change even when the drag is
        /// refused.
        /// </summary>
        private void videoViewtreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = (TreeNode)e.Item;
            if (node != null && node.Parent != null)
            {
                m_currentXMLVideoViewObj.viewType = XMLVideoViewObj.ViewType.GROUP_VIEW;
                m_currentXMLVideoViewObj.shortForm = "G";
                // Only nodes the manager recognises as group video views start a drag. Their name,
                // numeric ID, and style (used as imageID) are copied into the current view object
                // first, so it is complete when the drag starts.
                if(m_siteMapManager.IsVideoViewNode(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, m_siteMapManager.GetVideoViewID(node.Tag)))
                {
                    m_currentXMLVideoViewObj.name = node.Text;
                    m_currentXMLVideoViewObj.viewID = Convert.ToInt32(m_siteMapManager.GetVideoViewID(node.Tag));
                    m_currentXMLVideoViewObj.imageID = m_siteMapManager.GetVideoViewStyle(m_currentXMLVideoViewObj.viewType, m_currentXMLVideoViewObj.viewID.ToString());
                    this.DoDragDrop(e.Item, DragDropEffects.Copy);
                }                
            }
        }

        /// <summary>
        /// Accepts whatever effect the drag source allows. Both drag sources in this form start
        /// copy drags.
        /// </summary>
        private void siteMapPictureBox_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }
    }
}
