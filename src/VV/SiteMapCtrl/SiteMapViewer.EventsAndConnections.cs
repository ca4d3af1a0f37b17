/*
 * Keeps the site map's icons, toolbar state and map selection in step with site connections,
 * device events and PA requests. Data comes in through public setters and through handlers that
 * query the host via events such as OnGetSiteEventMatrix and OnGetIsCameraConnected. Event states
 * are turned into icon image indices on the camera, motion sensor and audio objects, and into
 * membership of triggering and triggered lists, which are read back by the Check helpers.
 * Connection changes update m_connectedCameras and then replay the site's event matrix, arm state,
 * presets and audio rights. Map loading goes through m_requestSiteMapType, which callers set
 * before calling GetDataFromDatabase.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using FenriNia;
using MelveTix;
using System.Threading;

namespace VV.SiteMapCtrl
{
    internal partial class SiteMapViewer : System.Windows.Forms.Form
    {
        /// <summary>
        /// PA is offered only for an active audio point on a site with at least one connected
        /// camera. Without OnGetPAStatusEvent, the streaming flag defaults to false.
        /// </summary>
        private void OnPA_Click()
        {
            if (CheckIsConnectedSite(m_currentAudioObj.siteID) && m_currentAudioObj.active)
            {
                m_paForm = new PAForm();
                // These flags stay false unless the host handler fills them; isPlaying is read
                // back but not used further here.
                bool isPlaying = false;
                bool isStremaing = false;
                if (OnGetPAStatusEvent != null)
                {
                    // m_waveFileSelectedIndex is an out argument, so a handler always replaces the
                    // stored index; with no handler, the index from the last OK dialog is reused.
                    OnGetPAStatusEvent(this, out isPlaying, out m_waveFileSelectedIndex, out isStremaing, m_currentAudioObj.siteID);
                }
                // Control.MousePosition is in screen coordinates, so the dialog opens at the
                // cursor, shifted by CalculatePAFormPosition when it would run past the viewer's
                // size.
                m_paForm.Location = this.CalculatePAFormPosition(Control.MousePosition, m_paForm.Width, m_paForm.Height);
                m_paForm.SetSelectedIndex(m_waveFileSelectedIndex);
                // A new form is created on every click, so the handler is attached to that
                // instance only.
                m_paForm.OnPAWavClickEvent += new PAForm.PAWavClickEvent(m_paForm_OnPAClickEvent);
                m_paForm.SetPAStatus(isStremaing);
                // The chosen wave index is kept only when the dialog closes with OK; any other
                // result leaves the previous index.
                if (m_paForm.ShowDialog() == DialogResult.OK)
                {
                    m_waveFileSelectedIndex = m_paForm.GetSelectedIndex();
                }
            }
        }

        /// <summary>
        /// Forwards a PA click to OnPAClickEvent, adding the site and channel of m_currentAudioObj,
        /// which is the audio point OnPA_Click opened the dialog for.
        /// </summary>
        private void m_paForm_OnPAClickEvent(object sender, int selectIndex, bool isPlaying)
        {
            if (OnPAClickEvent != null)
            {
                OnPAClickEvent(this, selectIndex, m_currentAudioObj.siteID, isPlaying, m_currentAudioObj.channel);
            }
        }

        /// <summary>
        /// Marks the PA points (audio type 1) of a site as active and redraws the map if any
        /// matched. It only ever sets active to true; the enable argument does not switch points
        /// off.
        /// </summary>
        public void SetPAOn(string siteID, bool enable)
        {
            try
            {
                bool hasSet = false;
                foreach (AudioObj tempAudioObj in m_audioObj)
                {
                    // Site IDs are compared as integers, so "007" and "7" match; a non-numeric ID
                    // throws and is logged by the catch below, leaving the remaining points
                    // unchanged.
                    if (tempAudioObj.type == 1 && System.Convert.ToInt32(tempAudioObj.siteID) == System.Convert.ToInt32(siteID))
                    {
                        hasSet = true;
                        tempAudioObj.active = true;
                    }
                }
                // The map is redrawn only when at least one point matched, so calls for sites
                // without PA points cost nothing.
                if (hasSet)
                {
                    RefreshSiteMapPictureBox();
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Shifts the popup left or up by its own size when it would overflow the viewer. Example:
        /// viewer width 800, mouse X 700, popup width 200 gives 900 &gt; 800, so X becomes 500; Y
        /// is handled the same way against the height.
        /// </summary>
        private Point CalculatePAFormPosition(Point mousePo, int width, int heigh)
        {
            Point tempPo = mousePo;

            // The mouse point is compared with this.Width and this.Height, the form's size, not
            // the screen's.
            if ((mousePo.X + width) > this.Width)
            {
                tempPo.X = tempPo.X - width;
            }

            if ((mousePo.Y + heigh) > this.Height)
            {
                tempPo.Y = tempPo.Y - heigh;
            }
            return tempPo;
        }

        /// <summary>
        /// Records whether the default map is shown at login; turning it on immediately loads the
        /// default map, while turning it off only changes the flag.
        /// </summary>
        public void SetShowDefaultLogIn(bool enable)
        {
            m_showDefaultLogined = enable;
            if (enable)
            {
                this.m_requestSiteMapType = RequestSiteMapType.DEFAULT_MAP;
                this.GetDataFromDatabase();
            }
        }

        /// <summary>
        /// When the map is pinned and visible, the current map is reloaded by its ID; otherwise the
        /// site's associated map is requested. That request does nothing while the map is pinned,
        /// so a pinned, hidden viewer ignores the call.
        /// </summary>
        public void SetShowMapConnected(bool enable, string siteID)
        {
            m_showMapConnected = enable;
            if (enable)
            {
                if (m_isFixSiteMap && this.Visible)
                {
                    this.SetSiteMapID(m_siteMapID.ToString());
                }
                else
                {
                    this.ShowSiteMapViewerFormBySiteID(siteID);
                }
            }
        }

        /// <summary>
        /// Hover and leave handlers for the three picture boxes set a per-box flag and force a
        /// repaint, so the Paint handlers can draw or drop the highlight. Boxes with no image
        /// ignore the mouse.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            if (pictureBox1.Image != null)
            {
                m_isPictureBox1MouseHover = true;
                pictureBox1.Refresh();
            }
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            if (pictureBox1.Image != null)
            {
                m_isPictureBox1MouseHover = false;
                pictureBox1.Refresh();
            }
        }

        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            if (pictureBox2.Image != null)
            {
                m_isPictureBox2MouseHover = true;
                pictureBox2.Refresh();
            }
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            if (pictureBox2.Image != null)
            {
                m_isPictureBox2MouseHover = false;
                pictureBox2.Refresh();
            }
        }

        private void pictureBox3_MouseHover(object sender, EventArgs e)
        {
            if (pictureBox3.Image != null)
            {
                m_isPictureBox3MouseHover = true;
                pictureBox3.Refresh();
            }
        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            if (pictureBox3.Image != null)
            {
                m_isPictureBox3MouseHover = false;
                pictureBox3.Refresh();
            }
        }

        /// <summary>
        /// Draws a 5-pixel yellow frame while the mouse is over the box. Example: a 100x80 box gets
        /// a 97x77 rectangle from (0,0), which keeps the right and bottom edges of the pen inside
        /// the control.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (m_isPictureBox1MouseHover)
            {
                Graphics g = e.Graphics;
                using (Brush brushObj = new SolidBrush(Color.Yellow))
                {
                    using (Pen penObj = new Pen(brushObj, 5))
                    {
                        g.DrawRectangle(penObj, new Rectangle(0, 0, pictureBox1.Width - 3, pictureBox1.Height - 3));
                    }
                }
            }
        }

        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
            if (m_isPictureBox2MouseHover)
            {
                Graphics g = e.Graphics;
                using (Brush brushObj = new SolidBrush(Color.Yellow))
                {
                    using (Pen penObj = new Pen(brushObj, 5))
                    {
                        g.DrawRectangle(penObj, new Rectangle(0, 0, pictureBox2.Width - 3, pictureBox2.Height - 3));
                    }
                }
            }
        }

        private void pictureBox3_Paint(object sender, PaintEventArgs e)
        {
            if (m_isPictureBox3MouseHover)
            {
                Graphics g = e.Graphics;
                using (Brush brushObj = new SolidBrush(Color.Yellow))
                {
                    using (Pen penObj = new Pen(brushObj, 5))
                    {
                        g.DrawRectangle(penObj, new Rectangle(0, 0, pictureBox3.Width - 3, pictureBox3.Height - 3));
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the flag; whatever reads m_isFunctionEnabled decides its effect.
        /// </summary>
        public void SetFunctionEnabled(bool enabled)
        {
            m_isFunctionEnabled = enabled;
        }

        /// <summary>
        /// Toggles pinning of the current map. While pinned, the ShowSiteMapViewerFormBy... methods
        /// ignore requests.
        /// </summary>
        void toolStripButton_fixSiteMap_Click(object sender, EventArgs e)
        {
            if (fixSiteMapToolStripButton.Image != null)
            {
                // The button's current image is disposed before being replaced, which is why each
                // replacement below is a clone the button owns.
                fixSiteMapToolStripButton.Image.Dispose();
                fixSiteMapToolStripButton.Image = null;
            }
            if (m_isFixSiteMap)
            {
                fixSiteMapToolStripButton.Checked = false;
                // The image and Checked state are chosen from the old flag value, and only then is
                // the flag flipped, so image 1 shows the pinned state and image 0 the unpinned
                // one.
                fixSiteMapToolStripButton.Image = (Image)imageList_small.Images[0].Clone();
            }
            else
            {
                fixSiteMapToolStripButton.Checked = true;
                fixSiteMapToolStripButton.Image = (Image)imageList_small.Images[1].Clone();
            }
            m_isFixSiteMap = !m_isFixSiteMap;
        }

        /// <summary>
        /// Updates the icon of each camera matching the site and the 0-based event source (source 0
        /// matches cameraID 1), and keeps m_triggeringVideoLoss in step. The loop does not stop at
        /// the first match, so every matching camera entry is updated.
        /// </summary>
        private void VideoLossEventTrigger(string siteID, FenriNia.FenriNia.EventTypes eventTypes, FenriNia.FenriNia.EventStatus eventStatus, UInt16 eventSource)
        {
            System.Console.WriteLine("Site :{0},video loss: {1} status: {2}", siteID, eventSource.ToString(), eventStatus.ToString());
            XMLCameraObj tempCamObj;
            bool hasFound = false;
            foreach (XMLCameraObj cameraObj in m_cameraObj)
            {
                tempCamObj = cameraObj;
                // Convert.ToInt32 throws for a non-numeric siteID; when called from
                // SetSiteEventMatrix, that exception is caught and logged there.
                if (Convert.ToInt32(siteID) == tempCamObj.siteID && tempCamObj.cameraID == eventSource + 1)
                {
                    hasFound = true;
                    switch (eventStatus)
                    {
                        case FenriNia.FenriNia.EventStatus.Normal:
                            // Taking the remainder by CAMERA_TYPE strips any state offset and
                            // leaves the camera's base image.
                            tempCamObj.imageID = (tempCamObj.imageID % CAMERA_TYPE);
                            if (m_triggeringVideoLoss.Contains(tempCamObj))
                            {
                                m_triggeringVideoLoss.Remove(tempCamObj);
                            }
                            break;

                        case FenriNia.FenriNia.EventStatus.Triggered:
                        case FenriNia.FenriNia.EventStatus.INACTIVE_TRIGGERED:
                        case FenriNia.FenriNia.EventStatus.ACTIVE_RELEASE_PROCESS:
                            if (CheckIsConnectedCamera(tempCamObj.siteID, tempCamObj.cameraID))
                            {
                                // For triggered states a connected camera gets its base image plus
                                // CAMERA_TYPE, while a disconnected one falls back to the base
                                // image. Either way it leaves the triggering list.
                                tempCamObj.imageID = (tempCamObj.imageID % CAMERA_TYPE) + CAMERA_TYPE;
                            }
                            else
                            {
                                tempCamObj.imageID = (tempCamObj.imageID % CAMERA_TYPE);
                            }
                            if (m_triggeringVideoLoss.Contains(tempCamObj))
                            {
                                m_triggeringVideoLoss.Remove(tempCamObj);
                            }
                            break;

                        case FenriNia.FenriNia.EventStatus.Triggering:
                        case FenriNia.FenriNia.EventStatus.INACTIVE_TRIGGERING:
                        case FenriNia.FenriNia.EventStatus.ACTIVE_ARMED:
                        case FenriNia.FenriNia.EventStatus.ACTIVE_DISENGAGED:
                        case FenriNia.FenriNia.EventStatus.ACTIVE_ALARM_MODE:
                            if (CheckIsConnectedCamera(tempCamObj.siteID, tempCamObj.cameraID))
                            {
                                // Triggering states use offset 33 for a connected camera and 44
                                // otherwise, and the camera is added to m_triggeringVideoLoss once
                                // only.
                                tempCamObj.imageID = (tempCamObj.imageID % CAMERA_TYPE) + 33;
                            }
                            else
                            {
                                tempCamObj.imageID = (tempCamObj.imageID % CAMERA_TYPE) + 44;
                            }
                            if (!m_triggeringVideoLoss.Contains(tempCamObj))
                            {
                                m_triggeringVideoLoss.Add(tempCamObj);
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            // The map is redrawn only when some camera matched, so events for cameras not on this
            // map cause no repaint.
            if (hasFound) this.RefreshSiteMapPictureBox();
        }

        /// <summary>
        /// Same pattern as VideoLossEventTrigger, for motion sensors matched by sensorID ==
        /// eventSource + 1, with m_triggeringMotion as the list of sensors in a triggering state.
        /// </summary>
        private void MotionEventTrigger(string siteID, FenriNia.FenriNia.EventTypes eventTypes, FenriNia.FenriNia.EventStatus eventStatus, UInt16 eventSource)
        {
            System.Console.WriteLine("Site :{0}, Motion: {1} status: {2}", siteID, eventSource.ToString(), eventStatus.ToString());

            bool hasFindId = false;
            foreach (SensorObj sensorObj in m_motionObj)
            {
                SensorObj tempMontionObj = sensorObj;
                if (Convert.ToInt32(siteID) == tempMontionObj.siteID && tempMontionObj.sensorID == eventSource + 1)
                {
                    hasFindId = true;
                    switch (eventStatus)
                    {
                        case FenriNia.FenriNia.EventStatus.Uninstalled:
                            tempMontionObj.active = false;
                            // Any integer modulo 1 is 0, so this sets imageID to exactly 1; the
                            // Normal, Triggered and Triggering cases likewise set 0, 3 and 2.
                            tempMontionObj.imageID = (tempMontionObj.imageID % 1) + 1;// Release
                            break;
                        case FenriNia.FenriNia.EventStatus.Normal:
                            tempMontionObj.imageID = (tempMontionObj.imageID % 1);
                            tempMontionObj.active = true;
                            if (m_triggeringMotion.Contains(tempMontionObj))
                            {
                                m_triggeringMotion.Remove(tempMontionObj);
                            }
                            break;
                        case FenriNia.FenriNia.EventStatus.Triggered:
                        case FenriNia.FenriNia.EventStatus.INACTIVE_TRIGGERED:
                        case FenriNia.FenriNia.EventStatus.ACTIVE_RELEASE_PROCESS:
                            tempMontionObj.imageID = (tempMontionObj.imageID % 1) + 3;
                            if (m_triggeringMotion.Contains(tempMontionObj))
                            {
                                m_triggeringMotion.Remove(tempMontionObj);
                            }
                            break;
                        case FenriNia.FenriNia.EventStatus.Triggering:
                        case FenriNia.FenriNia.EventStatus.INACTIVE_TRIGGERING:
                        case FenriNia.FenriNia.EventStatus.ACTIVE_ARMED:
                        case FenriNia.FenriNia.EventStatus.ACTIVE_DISENGAGED:
                        case FenriNia.FenriNia.EventStatus.ACTIVE_ALARM_MODE:
                            tempMontionObj.imageID = (tempMontionObj.imageID % 1) + 2;
                            if (!m_triggeringMotion.Contains(tempMontionObj))
                            {
                                m_triggeringMotion.Add(tempMontionObj);
                            }
                            break;
                        // These statuses leave the sensor's icon, active flag and list membership
                        // unchanged.
                        case FenriNia.FenriNia.EventStatus.ACTIVE_RELEASE_START:
                        case FenriNia.FenriNia.EventStatus.INACTIVE_DISARMED:
                        case FenriNia.FenriNia.EventStatus.INACTIVE_ARMED:
                        case FenriNia.FenriNia.EventStatus.INACTIVE_DISENGAGED:
                        default:
                            break;
                    }
                }
            }
            if (hasFindId) this.RefreshSiteMapPictureBox();
        }

        /// <summary>
        /// The map's ID is kept in SiteMapPictureBox.Tag; with no map loaded the Tag is null and
        /// the button does nothing.
        /// </summary>
        private void refreshToolStripButton_Click(object sender, EventArgs e)
        {
            if (SiteMapPictureBox.Tag != null)
            {
                this.SetSiteMapID(SiteMapPictureBox.Tag.ToString());
            }
        }

        /// <summary>
        /// Replays a whole event matrix for a site. The outer index is matched against the
        /// EventTypes values, and the inner index becomes the 0-based event source. Uninstalled
        /// entries are skipped here, so they never reach the trigger methods by this path.
        /// </summary>
        public void SetSiteEventMatrix(FenriNia.FenriNia.EventMatrix[][] eventMatrix, string siteID)
        {
            try
            {
                if (eventMatrix != null)
                {
                    for (int i = 0; i < eventMatrix.Length; i++)
                    {
                        FenriNia.FenriNia.EventMatrix[] tempMatrix = eventMatrix[i];
                        // Rows are dispatched by position, so the matrix rows must be ordered by
                        // the numeric EventTypes values.
                        switch (i)
                        {
                            case (int)FenriNia.FenriNia.EventTypes.Alarm:// alarm event
                                for (int j = 0; j < tempMatrix.Length; j++)
                                {
                                    FenriNia.FenriNia.EventMatrix em = tempMatrix[j];
                                    if (em.status != FenriNia.FenriNia.EventStatus.Uninstalled)
                                    {
                                        this.AlarmEventTrigger(siteID, FenriNia.FenriNia.EventTypes.Alarm, em.status, (UInt16)j);
                                    }
                                }
                                break;
                            case (int)FenriNia.FenriNia.EventTypes.Motion:// motion event
                                for (int k = 0; k < tempMatrix.Length; k++)
                                {
                                    FenriNia.FenriNia.EventMatrix em = tempMatrix[k];
                                    if (em.status != FenriNia.FenriNia.EventStatus.Uninstalled)
                                    {
                                        this.MotionEventTrigger(siteID, FenriNia.FenriNia.EventTypes.Motion, em.status, (UInt16)k);
                                    }
                                }
                                break;
                            case (int)FenriNia.FenriNia.EventTypes.VideoLoss:// videoloss event
                                for (int k = 0; k < tempMatrix.Length; k++)
                                {
                                    FenriNia.FenriNia.EventMatrix em = tempMatrix[k];
                                    if (em.status != FenriNia.FenriNia.EventStatus.Uninstalled)
                                    {
                                        this.VideoLossEventTrigger(siteID, FenriNia.FenriNia.EventTypes.VideoLoss, em.status, (UInt16)k);
                                    }
                                }
                                break;
                            default:// other event
                                for (int k = 0; k < tempMatrix.Length; k++)
                                {
                                    FenriNia.FenriNia.EventMatrix em = tempMatrix[k];
                                    if (em.status != FenriNia.FenriNia.EventStatus.Uninstalled)
                                    {
                                        // Rows of other types pass source 0; OtherEventTrigger
                                        // maps the type to a fixed alarm source instead.
                                        this.OtherEventTrigger(siteID, (FenriNia.FenriNia.EventTypes)i, em.status, 0);
                                    }
                                }
                                break;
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
        /// Live entry point for single event changes. Each change is dispatched by type to the
        /// matching trigger method, and then the host is asked to recompute the site's highest
        /// status.
        /// </summary>
        public void EventStatusChangedFromMainForm(string siteID, int camIndex, int eventSource, FenriNia.FenriNia.EventTypes eventType, FenriNia.FenriNia.EventMatrix eventMatrix)
        {
            // While the initial status is loading, events are buffered in arrival order instead of
            // changing icons, and OnGetHighestEventStatus is not called for them.
            if (m_isInitializeStatus)
            {
                // The buffered entry keeps the site, source, matrix and type; camIndex is not
                // stored.
                BufferEventStatus bes = new BufferEventStatus();
                bes.siteID = siteID;
                bes.sourceID = eventSource;
                bes.eventMatrix = eventMatrix;
                bes.eventType = eventType;
                m_bufferEventStatus.Add(bes);
            }
            else
            {
                switch (eventType)
                {
                    case FenriNia.FenriNia.EventTypes.Alarm:
                        this.AlarmEventTrigger(siteID, eventType, eventMatrix.status, (UInt16)eventSource);
                        break;
                    case FenriNia.FenriNia.EventTypes.Motion:
                        this.MotionEventTrigger(siteID, eventType, eventMatrix.status, (UInt16)eventSource);
                        break;
                    case FenriNia.FenriNia.EventTypes.VideoLoss:
                        this.VideoLossEventTrigger(siteID, eventType, eventMatrix.status, (UInt16)eventSource);
                        break;
                    default:
                        this.OtherEventTrigger(siteID, eventType, eventMatrix.status, (UInt16)eventSource);
                        break;
                }
                if (OnGetHighestEventStatus != null)
                {
                    this.OnGetHighestEventStatus(siteID);
                }
            }
        }

        /// <summary>
        /// Moves a site between m_triggeringSiteList and m_triggeredSiteList so it is in at most
        /// one of them. Normal or Uninstalled takes it out of both.
        /// </summary>
        public void SetGlobalEventStatus(string siteID, FenriNia.FenriNia.EventStatus status)
        {
            switch (status)
            {
                case FenriNia.FenriNia.EventStatus.Normal:
                case FenriNia.FenriNia.EventStatus.Uninstalled:
                    if (m_triggeringSiteList.Contains(siteID) || m_triggeredSiteList.Contains(siteID))
                    {
                        m_triggeringSiteList.Remove(siteID);
                        m_triggeredSiteList.Remove(siteID);
                        // Only the clearing case redraws; the other transitions change the lists
                        // without a refresh.
                        this.RefreshSiteMapPictureBox();
                    }
                    break;

                case FenriNia.FenriNia.EventStatus.Triggering:
                case FenriNia.FenriNia.EventStatus.INACTIVE_TRIGGERING:
                case FenriNia.FenriNia.EventStatus.ACTIVE_ARMED:
                case FenriNia.FenriNia.EventStatus.ACTIVE_DISENGAGED:
                case FenriNia.FenriNia.EventStatus.ACTIVE_ALARM_MODE:
                    // A site already triggering is left alone; otherwise it is taken out of the
                    // triggered list first so both lists never hold it together.
                    if (!m_triggeringSiteList.Contains(siteID))
                    {
                        m_triggeredSiteList.Remove(siteID);
                        m_triggeringSiteList.Add(siteID);
                    }
                    break;

                case FenriNia.FenriNia.EventStatus.Triggered:
                case FenriNia.FenriNia.EventStatus.INACTIVE_TRIGGERED:
                case FenriNia.FenriNia.EventStatus.ACTIVE_RELEASE_PROCESS:
                    if (!m_triggeredSiteList.Contains(siteID))
                    {
                        m_triggeringSiteList.Remove(siteID);
                        m_triggeredSiteList.Add(siteID);
                    }
                    break;
            }
        }

        #region OtherEvent
        /// <summary>
        /// Turns site-wide event types into alarm events with fixed sources 16 to 20, so they are
        /// drawn by the alarm icons whose IDs match source + 1. Types not listed are ignored.
        /// </summary>
        private void OtherEventTrigger(string siteID, FenriNia.FenriNia.EventTypes eventType, FenriNia.FenriNia.EventStatus status, UInt16 camIndex)
        {
            switch (eventType)
            {
                case FenriNia.FenriNia.EventTypes.NetworkLoss:
                    this.AlarmEventTrigger(siteID, FenriNia.FenriNia.EventTypes.Alarm, status, 16);
                    break;
                case FenriNia.FenriNia.EventTypes.Alarm:
                    this.AlarmEventTrigger(siteID, FenriNia.FenriNia.EventTypes.Alarm, status, 17);
                    break;
                case FenriNia.FenriNia.EventTypes.EVENT_SWITCH:
                    this.AlarmEventTrigger(siteID, FenriNia.FenriNia.EventTypes.Alarm, status, 18);
                    break;
                case FenriNia.FenriNia.EventTypes.SystemTamper:
                    this.AlarmEventTrigger(siteID, FenriNia.FenriNia.EventTypes.Alarm, status, 19);
                    break;
                case FenriNia.FenriNia.EventTypes.HardDisk:
                    this.AlarmEventTrigger(siteID, FenriNia.FenriNia.EventTypes.Alarm, status, 20);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Returns true at the first status that is neither EMPTY nor ACTIVE_RELEASE_END. It
        /// returns false when OnGetSiteEventMatrix is unset or leaves the matrix null.
        /// </summary>
        private bool CheckEventStatusForSite(string siteID)
        {
            FenriNia.FenriNia.EventMatrix[][] em = null;
            bool hasEvents = false;

            if (OnGetSiteEventMatrix != null)
            {
                OnGetSiteEventMatrix(this, siteID, out em);
                if (em != null)
                {
                    foreach (FenriNia.FenriNia.EventMatrix[] tempMatrix in em)
                    {
                        foreach (FenriNia.FenriNia.EventMatrix tempEm in tempMatrix)
                        {
                            // Uninstalled and Normal entries are skipped; the first entry in any
                            // other status ends the scan with true.
                            if (tempEm.status != FenriNia.FenriNia.EventStatus.Uninstalled && tempEm.status != FenriNia.FenriNia.EventStatus.Normal)
                            {
                                hasEvents = true;
                                return hasEvents;
                            }
                        }
                    }
                }
            }
            return hasEvents;
        }

        /// <summary>
        /// Runs when a camera of a site first connects. Nothing happens unless OnGetSiteEventMatrix
        /// is set; otherwise the site's full event matrix is replayed through SetSiteEventMatrix
        /// and the arm state, presets and audio rights are then refreshed.
        /// </summary>
        private void SiteConnectedEvent(string siteID, int camID)
        {
            FenriNia.FenriNia.EventMatrix[][] em = null;
            if (OnGetSiteEventMatrix != null)
            {
                OnGetSiteEventMatrix(this, siteID, out em);
                this.SetSiteEventMatrix(em, siteID);
                // Both arrays have four entries and are passed by ref so the host handler can fill
                // or replace them.
                bool[] switchStatus = new bool[4];
                bool[] fireHeatSwitchStatus = new bool[4];
                if (OnGetSwitchStatusEvent != null)
                {
                    OnGetSwitchStatusEvent(this, siteID, ref switchStatus, ref fireHeatSwitchStatus);
                }
                bool armStatus = false;
                if (OnGetArmDisarmStatus != null)
                {
                    OnGetArmDisarmStatus(this, siteID, ref armStatus);
                    // Arm state is applied only when the host handler exists; without it the arm
                    // icons for the site are left as they are.
                    this.SetArmEnableDisable(siteID, true, armStatus);
                }

                this.SetPresetPointEnableDisable();

                this.GetAudioControlStatus();
            }
        }

        /// <summary>
        /// Adds or drops a camera in m_connectedCameras for a connection change and redraws when
        /// the list was touched. camID is made 1-based before it is used in the list, the search
        /// and the calls below.
        /// </summary>
        public void SiteConnectionStatusChanged(string siteID, int camID, SDKConnection.ConnectionState state)
        {
            SiteMapViewer.ConnectedCamera tempCam;
            tempCam = new SiteMapViewer.ConnectedCamera();
            tempCam.siteID = siteID;
            tempCam.camIdx = camID = camID + 1;// VTMS site struct as 0~15,but we except for 1~16
            tempCam.state = state;
            bool hasFind = false;
            int i = 0;
            bool refresh = false;
            // i ends as the index of the matching camera, and is used for RemoveAt below; site IDs
            // are compared as integers.
            foreach (ConnectedCamera cam in m_connectedCameras)
            {
                if (Convert.ToInt32(cam.siteID) == Convert.ToInt32(siteID) && cam.camIdx == camID)
                {
                    hasFind = true;
                    break;
                }
                i++;
            }
            // A Disconnected change for a camera not in the list does nothing, with no refresh.
            if (!hasFind)
            {
                if (state == SDKConnection.ConnectionState.Connected && !(m_connectedCameras.Contains(tempCam)))
                {
                    refresh = true;
                    m_connectedCameras.Add(tempCam);
                    this.SiteConnectedEvent(siteID, camID);
                }
            }
            else
            {
                // A known camera always causes a refresh and a preset update, even when the state
                // is Connected again.
                refresh = true;
                if (state == SDKConnection.ConnectionState.Disconnected)
                {
                    FenriNia.FenriNia.EventMatrix[][] em = null;
                    if (OnGetSiteEventMatrix != null)
                    {
                        OnGetSiteEventMatrix(this, siteID, out em);
                    }
                    // With no event matrix for the site, the camera is dropped and the site leaves
                    // the triggering list. Otherwise it is dropped only when OnGetIsCameraConnected yields false for
                    // the 0-based index.
                    if (em == null)
                    {
                        m_connectedCameras.RemoveAt(i);
                        this.SiteDisconnectEvent(siteID, camID);
                        m_triggeringSiteList.Remove(siteID);
                    }
                    else
                    {
                        if (OnGetIsCameraConnected != null)
                        {
                            bool isConnected = false; 
                            // camID was made 1-based above, so 1 is subtracted to get back the
                            // host's 0-based index.
                            OnGetIsCameraConnected(this, siteID, camID - 1, ref isConnected);
                            // When OnGetIsCameraConnected is unset and the site has a matrix, the
                            // camera stays in the list.
                            if (!isConnected)
                            {
                                m_connectedCameras.RemoveAt(i);
                            }
                        }
                    }
                }

                this.SetPresetPointEnableDisable();
            }
            if (refresh)
            {
                this.RefreshSiteMapPictureBox();
            }
        }

        /// <summary>
        /// Shows the form and loads its data with no specific map requested.
        /// </summary>
        public void ShowSiteMapViewerForm()
        {
            this.m_requestSiteMapType = RequestSiteMapType.NONE;
            this.Visible = true;
            this.GetDataFromDatabase();
        }

        /// <summary>
        /// Reloads map data. A visible viewer is hidden and its toolbar disabled while the data
        /// loads again. A hidden one refreshes the manager, resets m_accessableSiteMap and asks for
        /// access rights, whose reply arrives through the handler attached here. Any exception is
        /// discarded without logging.
        /// </summary>
        public void UpdateSiteMapViewerData()
        {
            try
            {
                if (this.Visible)
                {
                    this.m_requestSiteMapType = RequestSiteMapType.NONE;
                    this.toolStrip_main.Enabled = false;
                    this.Visible = false;
                    this.GetDataFromDatabase();
                }
                else
                {
                    this.m_requestSiteMapType = RequestSiteMapType.RELOAD;
                    m_siteMapManager.Refresh();
                    // The handler is attached on each call of this branch; += adds a further
                    // subscription when one already exists.
                    this.m_siteMapManager.m_ic.OnSiteMapAccessCtrlReceivedEvent += new IC.VVInfoClient.SiteMapAccessCtrlReceivedEvent(this.m_ic_OnSiteMapAccessCtrlReceivedEvent);
                    m_accessableSiteMap = null;
                    this.m_siteMapManager.m_ic.GetSiteMapAccessCtrlByGroupID();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the map linked to a video view unless the map is pinned; a non-numeric ID throws
        /// from Convert.ToInt32.
        /// </summary>
        public void ShowSiteMapViewerFormByVideoViewID(string videoViewID)
        {
            if (!this.m_isFixSiteMap)
            {
                this.m_requestSiteMapType = RequestSiteMapType.ASSOCITATD_VIDEOVIEW_MAP;
                this.m_requestAssociatedID = Convert.ToInt32(videoViewID);
                this.GetDataFromDatabase();
            }
        }

        /// <summary>
        /// Requests the site's map through a 500 ms timer. Stop then Start restarts the countdown,
        /// so only the last of a quick burst of requests loads, using the last stored
        /// m_requestAssociatedID.
        /// </summary>
        public void ShowSiteMapViewerFormBySiteID(string siteID)
        {
            if (!this.m_isFixSiteMap)
            {
                // The timer is created once, on first use, and then reused.
                if (m_showMapTimer == null)
                {
                    m_showMapTimer = new System.Windows.Forms.Timer();
                    m_showMapTimer.Interval = 500;
                    m_showMapTimer.Tick += new EventHandler(m_showMapTimer_Tick);
                }
                this.m_requestSiteMapType = RequestSiteMapType.ASSOCIATED_SITE_MAP;
                this.m_requestAssociatedID = Convert.ToInt32(siteID);
                this.m_showMapTimer.Stop();
                this.m_showMapTimer.Start();
            }
        }

        void m_showMapTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each request load once instead of every 500 ms. A Windows Forms
            // timer ticks on the UI thread, so the load runs there.
            this.m_showMapTimer.Stop();
            this.GetDataFromDatabase();
        }

        /// <summary>
        /// Loads the default map whether or not the map is pinned.
        /// </summary>
        public void ShowSiteMapViewerByDefaultMap()
        {
            this.m_requestSiteMapType = RequestSiteMapType.DEFAULT_MAP;
            this.GetDataFromDatabase();
        }

        /// <summary>
        /// A site counts as connected when any of its cameras is in m_connectedCameras.
        /// </summary>
        private bool CheckIsConnectedSite(int siteID)
        {
            foreach (ConnectedCamera cam in m_connectedCameras)
            {
                if (Convert.ToInt32(cam.siteID) == siteID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// camId is 1-based and converted to 0-based for OnGetIsCameraConnected. The result is false when OnGetIsCameraConnected is unset.
        /// </summary>
        private bool CheckIsConnectedCamera(int siteID, int camId)
        {
            bool isConnected = false;
            if (OnGetIsCameraConnected != null)
            {
                OnGetIsCameraConnected(this, siteID.ToString(), camId - 1, ref isConnected);
            }
            return isConnected;
        }

        /// <summary>
        /// The triggering and triggered lists hold site IDs as strings, so each entry is parsed for
        /// the integer comparison; a non-numeric entry throws.
        /// </summary>
        private bool CheckIsTriggeringSite(int siteID)
        {
            foreach (string tempSiteID in m_triggeringSiteList)
            {
                if (Convert.ToInt32(tempSiteID) == siteID)
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckIsTriggeredSite(int siteID)
        {
            foreach (string tempSiteID in m_triggeredSiteList)
            {
                if (Convert.ToInt32(tempSiteID) == siteID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the map ID of the first map linked to the site, or null when none is. The match
        /// uses the manager's CompareTwoString.
        /// </summary>
        private string GetSiteMapIDByAssociatedSiteID(string siteID)
        {
            foreach (GarraRex.Objects.SiteMapObj so in m_siteMapObj)
            {
                if (m_siteMapManager.CompareTwoString(so.siteID, siteID))
                {
                    return so.mapID;
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup by video view ID; the first match wins and null means no linked map.
        /// </summary>
        private string GetSiteMapIDByAssociatedVideoViewID(string vvID)
        {
            foreach (GarraRex.Objects.SiteMapObj so in m_siteMapObj)
            {
                if (m_siteMapManager.CompareTwoString(so.videoViewID, vvID))
                {
                    return so.mapID;
                }
            }
            return null;
        }

        /// <summary>
        /// Queries and applies arm status per connected camera, so a site with several connected
        /// cameras is queried once for each camera. Without a handler nothing changes.
        /// </summary>
        private void GetIniArmDisArmStatusForAllSite()
        {
            bool status;
            foreach (ConnectedCamera cam in m_connectedCameras)
            {
                status = false;
                if (OnGetArmDisarmStatus != null)
                {
                    OnGetArmDisarmStatus(this, cam.siteID, ref status);
                    this.SetArmEnableDisable(cam.siteID, true, status);
                }
            }
        }

        /// <summary>
        /// m_disarmSiteList holds integer site IDs; presence means the site is disarmed.
        /// </summary>
        private bool GetIsDisarmStatus(int siteID)
        {
            if (m_disarmSiteList.Contains(siteID))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps m_disarmSiteList free of duplicates, and removing a site that is not there does
        /// nothing.
        /// </summary>
        private void SetIsDisarmStatus(int siteID, bool value)
        {
            if (value)//it means set disArmMode true, insert siteID to the List
            {
                if (!m_disarmSiteList.Contains(siteID))
                {
                    m_disarmSiteList.Add(siteID);
                }
            }
            else
            {
                if (m_disarmSiteList.Contains(siteID))
                {
                    m_disarmSiteList.Remove(siteID);
                }
            }
        }

        /// <summary>
        /// Removes the first entry matching the site and camera, resets that camera's preset icons
        /// to image 1, and returns. At most one entry is removed per call, and nothing happens when
        /// no entry matches.
        /// </summary>
        private void RemoveConnectedCamera(int siteID, int camID)
        {
            for (int i = 0; i < m_connectedCameras.Count; i++)
            {
                SiteMapViewer.ConnectedCamera tempCam = (SiteMapViewer.ConnectedCamera)m_connectedCameras[i];
                if (Convert.ToInt32(tempCam.siteID) == siteID && tempCam.camIdx == camID)
                {
                    m_connectedCameras.RemoveAt(i);
                    for (int j = 0; j < m_presetObj.Count; j++)
                    {
                        PresetPointObj po = (PresetPointObj)m_presetObj[j];
                        if (po.siteID == siteID)
                        {
                            if (po.cameraID == camID)
                            {
                                po.imageID = 1;
                            }
                        }
                    }

                    return;
                }
            }
        }

        /// <summary>
        /// Every audio icon is first reset to 1. It becomes 0 only for a connected site where OnGetIsAllowAudioControl
        /// yields true.
        /// </summary>
        private void GetAudioControlStatus()
        {
            for (int i = 0; i < m_audioObj.Count; i++)
            {
                AudioObj tempAo = (AudioObj)m_audioObj[i];
                tempAo.imageID = 1;
                if (CheckIsConnectedSite(tempAo.siteID) && OnGetIsAllowAudioControl != null)
                {
                    bool isAllowed = false;
                    OnGetIsAllowAudioControl(this, ref isAllowed, tempAo.siteID.ToString());
                    SetAudioEnable(tempAo.siteID.ToString(), isAllowed);
                    // SetPAOn only turns PA points on, so a site without the audio right has its
                    // PA points turned off here.
                    if (isAllowed)
                        SetPAOn(tempAo.siteID.ToString(), isAllowed);
                    else if (tempAo.type == 1)
                        tempAo.active = false;
                    // The icon becomes image 0 only when the site is connected and the host grants
                    // audio control; all other audio points keep image 1 from the reset above.
                    if (isAllowed)
                    {
                        tempAo.imageID = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Flips preview display and brings the button's Checked state and image in line with it.
        /// </summary>
        private void toolStripButtonShowPreviewImage_Click(object sender, EventArgs e)
        {
            m_isShowPreviewImage = !m_isShowPreviewImage;
            UpdateShowPreviewImageGUI();
        }

        private void UpdateShowPreviewImageGUI()
        {
            toolStripButtonShowPreviewImage.Checked = m_isShowPreviewImage;
            lock (m_lockImage)
            {
                // The image is assigned while m_lockImage is held, so it cannot overlap other code
                // that takes the same lock.
                toolStripButtonShowPreviewImage.Image = m_isShowPreviewImage ? VV.Properties.Resources.Preview : VV.Properties.Resources.PreviewNot;
            }
        }

        /// <summary>
        /// Stores the audio control object for later use by this viewer; null is accepted as given.
        /// </summary>
        public void SetAudioControl(AudioCtrl.AudioCtrlEx audioControl)
        {
            this.m_audioControl = audioControl;
        }

        /// <summary>
        /// Standard form disposal: the designer's components are disposed only on an explicit
        /// Dispose, and the base form always releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
