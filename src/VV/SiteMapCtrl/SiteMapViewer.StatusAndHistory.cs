/*
 * Drives the site map window's recent-maps history, the status icons of placed map objects and the
 * default-map request. Up to three recently viewed map IDs live in the registry values History1 to
 * History3 under the current user, and the history panel rebuilds its three thumbnails from them
 * each time it becomes visible. Status calls from outside (switch, alarm, arm, audio and
 * site-check updates) change each object's active flag and imageID, then redraw the map, usually
 * through RefreshSiteMapPictureBox. For sensors, imageID keeps the base icon in its ones digit and
 * the state in its tens digit. The default-map request disables the main toolbar and subscribes a
 * one-shot reply handler; the no-default reply path re-enables the toolbar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using IC;
using CommonClass;
using Microsoft.Win32;
using AudioCtrl;
using AxObneTro;
using AxMeldeLin;
using MelveTix;
using LanreTia;
using LangTranslationLib;
using VideoViewXml;
using GarraRex.Objects;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace VV.SiteMapCtrl
{
    internal partial class SiteMapViewer : Form
    {
        /// <summary>
        /// Closing by the user only hides the window. Cancel is left false only when the
        /// application itself exits or Windows shuts down. The map object list is cleared and the
        /// map table is hidden either way. A loaded map, whose positive ID is held in
        /// SiteMapPictureBox.Tag, is pushed to the front of the history.
        /// </summary>
        private void SiteMapViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown;
            m_siteMapObj.Clear();
            this.Visible = false;
            if (m_siteMapTable != null && m_siteMapTable.Visible)
            {
                m_siteMapTable.Visible = false;
            }
            // Tag holds the current map ID. Convert.ToInt32 turns a null Tag into 0, so a window
            // with no map loaded records nothing.
            if (Convert.ToInt32(SiteMapPictureBox.Tag) > 0)
            {
                UpdateHistory(SiteMapPictureBox.Tag.ToString());
            }
        }

        /// <summary>
        /// Fills the three history slots when the panel is shown and resets hover state when it is
        /// hidden. UpdateHistory also calls it directly with a null EventArgs, which is harmless
        /// because e is never read.
        /// </summary>
        private void groupBox_history_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (historyGroupBox.Visible)
                {
                    // Old tooltips, images and labels are cleared first, so an empty registry slot
                    // leaves its thumbnail blank rather than showing the previous map.
                    toolTip1.RemoveAll();

                    // The images are disposed and cleared under m_lockImage, the same lock
                    // UpdateHistory takes when it swaps these images.
                    lock (m_lockImage)
                    {
                        if (pictureBox1.Image != null)
                        {
                            pictureBox1.Image.Dispose();
                        }
                        pictureBox1.Image = null;
                        if (pictureBox2.Image != null)
                        {
                            pictureBox2.Image.Dispose();
                        }
                        pictureBox2.Image = null;
                        if (pictureBox3.Image != null)
                        {
                            pictureBox3.Image.Dispose();
                        }
                        pictureBox3.Image = null;
                    }

                    label1.Text = "";
                    label2.Text = "";
                    label3.Text = "";

                    string App_key = @"Software\CMSVV";
                    // The key is opened read-only. UpdateHistory creates and writes it.
                    RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(App_key);


                    // An empty value means the slot was never filled. Slot 1 holds the most recent
                    // map.
                    string id1 = (string)RegKey.GetValue("History1", string.Empty);
                    if (id1 != string.Empty)
                    {
                        // The Tag keeps the map ID so a double-click can reopen this map.
                        pictureBox1.Tag = id1;
                        lock (m_lockImage)
                        {
                            if (pictureBox1.Image != null)
                            {
                                pictureBox1.Image.Dispose();
                            }
                            pictureBox1.Image = null;
                        }

                        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                        toolTip1.SetToolTip(pictureBox1, ConvertMapIDToMapName(id1));

                        label1.Text = ConvertMapIDToMapName(id1);

                        // The tooltip becomes name plus description, and a preview is requested,
                        // only when the ID matches a map in m_siteMapObj. A stored ID for a map no
                        // longer in the list keeps the name-only tooltip and gets no preview.
                        foreach (SiteMapObj siteMapObj in m_siteMapObj)
                        {
                            if (Convert.ToInt32(siteMapObj.mapID) == Convert.ToInt32(id1))
                            {
                                toolTip1.SetToolTip(pictureBox1, "Name: " + ConvertMapIDToMapName(id1) + "\nDescription: " + siteMapObj.description);

                                // The preview is requested through the info client. The image
                                // itself is not set here.
                                m_siteMapManager.m_ic.GetSiteMapPreview(id1);
                                break;
                            }
                        }
                    }

                    // Slot 2 is handled like slot 1, except that its image was already disposed by
                    // the bulk clear above.
                    string id2 = (string)RegKey.GetValue("History2", string.Empty);
                    if (id2 != string.Empty)
                    {
                        pictureBox2.Tag = id2;
                        pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
                        toolTip1.SetToolTip(pictureBox2, ConvertMapIDToMapName(id2));
                        label2.Text = ConvertMapIDToMapName(id2);
                        foreach (SiteMapObj siteMapObj in m_siteMapObj)
                        {
                            if (Convert.ToInt32(siteMapObj.mapID) == Convert.ToInt32(id2))
                            {
                                toolTip1.SetToolTip(pictureBox2, "Name: " + ConvertMapIDToMapName(id2) + "\nDescription: " + siteMapObj.description);
                                m_siteMapManager.m_ic.GetSiteMapPreview(id2);
                                break;
                            }
                        }
                    }

                    string id3 = (string)RegKey.GetValue("History3", string.Empty);
                    if (id3 != string.Empty)
                    {
                        pictureBox3.Tag = id3;
                        pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
                        string fileName = ConvertMapIDToMapName(id3);
                        toolTip1.SetToolTip(pictureBox3, ConvertMapIDToMapName(id3));
                        label3.Text = ConvertMapIDToMapName(id3);
                        foreach (SiteMapObj siteMapObj in m_siteMapObj)
                        {
                            if (Convert.ToInt32(siteMapObj.mapID) == Convert.ToInt32(id3))
                            {
                                toolTip1.SetToolTip(pictureBox3, "Name: " + ConvertMapIDToMapName(id3) + "\nDescription: " + siteMapObj.description);
                                m_siteMapManager.m_ic.GetSiteMapPreview(id3);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Hiding the panel drops any pending hover highlight. The refresh repaints the
                    // boxes without it.
                    m_isPictureBox1MouseHover = false;
                    m_isPictureBox2MouseHover = false;
                    m_isPictureBox3MouseHover = false;

                    pictureBox1.Refresh();
                    pictureBox2.Refresh();
                    pictureBox3.Refresh();
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Works for whichever picture box sent the event, so one handler can serve all three
        /// slots. The map ID comes from the Tag set when the panel was filled. A slot that never
        /// got a Tag is ignored.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            PictureBox pBox = (PictureBox)sender;
            if (pBox.Tag != null)
            {
                SetSiteMapID(pBox.Tag.ToString());
                // Hiding the panel after choosing a map also fires the VisibleChanged handler
                // above, which resets the hover flags.
                historyGroupBox.Visible = false;
            }
        }

        /// <summary>
        /// Moves the given map ID to the top of a three-entry most-recent list in the registry,
        /// dropping the oldest entry when the ID is new. The thumbnails are cleared, and rebuilt
        /// straight away only when the history panel is open.
        /// </summary>
        private void UpdateHistory(string name)
        {
            try
            {
                string App_key = @"Software\CMSVV";
                // CreateSubKey opens the key for writing and creates it if it is missing. A second
                // read handle is opened for the current values.
                RegistryKey RegKey1 = Registry.CurrentUser.CreateSubKey(App_key);
                RegistryKey RegKey2 = Registry.CurrentUser.OpenSubKey(App_key);
                ArrayList history = new ArrayList();

                history.Add((string)RegKey2.GetValue("History1", string.Empty));
                history.Add((string)RegKey2.GetValue("History2", string.Empty));
                history.Add((string)RegKey2.GetValue("History3", string.Empty));

                // An existing entry for the same map is removed so it is not listed twice. IDs are
                // compared as numbers, so "07" matches "7". With history [5, 7, 9] and name 7, the
                // list becomes [5, 9] and is written back as 7, 5, 9. With name 4, nothing is
                // removed and the write gives 4, 5, 7, so 9 falls off.
                foreach (string id in history)
                {
                    if (id != string.Empty && Convert.ToInt32(id) == Convert.ToInt32(name))
                    {
                        history.Remove(id);
                        break;
                    }
                }

                // Only the first two remaining entries are written after the new ID, which keeps
                // the list at three.
                RegKey1.SetValue("History1", name);
                RegKey1.SetValue("History2", history[0]);
                RegKey1.SetValue("History3", history[1]);

                lock (m_lockImage)
                {
                    if (pictureBox1.Image != null)
                    {
                        pictureBox1.Image.Dispose();
                    }
                    pictureBox1.Image = null;
                    if (pictureBox2.Image != null)
                    {
                        pictureBox2.Image.Dispose();
                    }
                    pictureBox2.Image = null;
                    if (pictureBox3.Image != null)
                    {
                        pictureBox3.Image.Dispose();
                    }
                    pictureBox3.Image = null;
                }

                label1.Text = "";
                label2.Text = "";
                label3.Text = "";

                // The thumbnails are rebuilt only while the panel is visible. Otherwise the next
                // show rebuilds them from the values just written.
                if (historyGroupBox.Visible == true)
                {
                    groupBox_history_VisibleChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Reads the current state of every motion object on a connected site through the
        /// OnGetEventStatus delegate and sets its icon to match. A status other than DISABLED or
        /// Normal leaves that object as it was.
        /// </summary>
        private void GetMotionIniStatus()
        {
            bool anyPointQueried = false;
            for (int i = 0; i < m_motionObj.Count; i++)
            {
                SensorObj motion = (SensorObj)m_motionObj[i];
                if (CheckIsConnectedSite(motion.siteID))
                {
                    anyPointQueried = true;
                    FenriNia.FenriNia.EventMatrix recEvent = new FenriNia.FenriNia.EventMatrix();
                    // Map objects number sensors from 1, while the event source index starts at 0.
                    // Motion sensor 3 is therefore queried as index 2.
                    OnGetEventStatus(this, out recEvent, FenriNia.FenriNia.EventTypes.Motion, motion.sensorID - 1);

                    FenriNia.FenriNia.EventStatus EventStatus = recEvent.status;
                    if (EventStatus == FenriNia.FenriNia.EventStatus.DISABLED)
                    {
                        // A disabled motion sensor uses image 1. A normal one uses image 0.
                        motion.active = false;
                        motion.imageID = 1;
                    }
                    else if (EventStatus == FenriNia.FenriNia.EventStatus.Normal)
                    {
                        motion.active = true;
                        motion.imageID = 0;
                    }
                }
            }
            // The map is redrawn only when at least one object was queried, so a map with no
            // connected motion sensors is not repainted.
            if (anyPointQueried)
            {
                RefreshSiteMapPictureBox();
            }
        }

        /// <summary>
        /// Switch updates are applied only while the main toolbar is enabled. The toolbar is
        /// disabled while a default-map request is pending, and updates in that time are dropped.
        /// </summary>
        public void SetSwitchStatus(int switchIdx, bool isEnabled, bool isChecked, string siteID)
        {
            if (toolStrip_main.Enabled)
            {
                SetSwitchImage(switchIdx, isEnabled, isChecked, siteID);
            }
        }

        /// <summary>
        /// Finds the switch with this site and switch number, sets its active flag and image from
        /// the two flags, and redraws if any switch matched.
        /// </summary>
        private void SetSwitchImage(int switchIdx, bool isEnabled, bool isChecked, string siteID)
        {
            bool switchFound = false;
            // An empty site ID cannot be matched and is ignored before Convert.ToInt32 is called
            // on it.
            if (siteID.Equals(string.Empty))
            {
                return;
            }
            for (int i = 0; i < m_switchObj.Count; i++)
            {
                SwitchObj switcher = (SwitchObj)m_switchObj[i];
                // Only the first matching switch is updated. Every path below breaks out of the
                // loop.
                if (switcher.siteID == Convert.ToInt32(siteID) && switcher.switchID == switchIdx)
                {
                    switchFound = true;
                    // Enabled and checked gives image 2. Enabled and unchecked gives image 0.
                    // Disabled and unchecked gives image 1. Disabled and checked changes nothing,
                    // but still counts as found and triggers a redraw.
                    if (isEnabled)
                    {
                        if (isChecked)
                        {
                            switcher.active = true;
                            switcher.imageID = 2;
                            break;
                        }
                    }
                    if (isEnabled && !isChecked)
                    {
                        switcher.active = true;
                        switcher.imageID = 0;
                        break;
                    }
                    if (!isEnabled && !isChecked)
                    {
                        switcher.active = false;
                        switcher.imageID = 1;
                        break;
                    }
                    break;
                }
            }
            if (switchFound)
            {
                RefreshSiteMapPictureBox();
            }
        }

        /// <summary>
        /// Applies one site-check result. Results are dropped while the window is hidden or in
        /// playback mode. The result list is updated first, because the site and global indicator
        /// passes both read that list.
        /// </summary>
        public void SetSiteCheckStatus(SiteCheckObj siteCheckObj)
        {
            if (!this.Visible || m_isPlayback)
            {
                return;
            }
            int intSiteID = Convert.ToInt32(siteCheckObj.siteID);
            UpdateAlarmEventStatusForSiteCheck(siteCheckObj);
            UpdateSiteIndicatorForSiteCheck();
            UpdateGlobalIndicatorForSiteCheck();
            RefreshSiteMapPictureBox();
        }
        /// <summary>
        /// A site with no stored result counts as successful. A stored result counts as success
        /// when dialResult is 0, or above 1 with m_siteCheckWrnEvent off. Result 1 is always a
        /// failure. Result 2 fails only while m_siteCheckWrnEvent is on.
        /// </summary>
        private bool GetIsSiteCheckSuccess(string siteID)
        {
            for (int i = 0; i < m_siteCheckResultList.Count; i++)
            {
                if (Convert.ToInt32(m_siteCheckResultList[i].siteID) == Convert.ToInt32(siteID))
                {
                    return (m_siteCheckResultList[i].dialResult == 0) || (m_siteCheckResultList[i].dialResult > 1 && !m_siteCheckWrnEvent);
                }
            }
            return true;
        }
        /// <summary>
        /// Keeps m_siteCheckResultList as the set of sites whose latest check failed. A new failure
        /// is added, a success removes the stored entry, and a repeated failure leaves the first
        /// stored entry in place.
        /// </summary>
        private void UpdateSiteCheckObjList(SiteCheckObj siteCheckObj)
        {
            bool isExisted = false;
            int indexToRemove = -1;
            for (int i = 0; i < m_siteCheckResultList.Count; i++)
            {
                if (Convert.ToInt32(m_siteCheckResultList[i].siteID) == Convert.ToInt32(siteCheckObj.siteID))
                {
                    isExisted = true;
                    // For a site already in the list, only a success, judged by the same rule as
                    // GetIsSiteCheckSuccess, marks the entry for removal.
                    if ((siteCheckObj.dialResult == 0) || (siteCheckObj.dialResult > 1 && !m_siteCheckWrnEvent))
                    {
                        indexToRemove = i;
                        break;
                    }
                }
            }
            if (!isExisted)
            {
                // A site not yet in the list is added only on failure. Result 1 always counts as a
                // failure, and a result above 1 counts only while m_siteCheckWrnEvent is on. A
                // success for an unlisted site needs no change.
                if ((siteCheckObj.dialResult == 1) || (siteCheckObj.dialResult > 1 && m_siteCheckWrnEvent))
                {
                    m_siteCheckResultList.Add(siteCheckObj);
                }
            }
            else if (indexToRemove != -1)
            {
                m_siteCheckResultList.RemoveAt(indexToRemove);
            }
        }

        /// <summary>
        /// Uses sensorID on each active global indicator as its state code, and its image follows
        /// that code. Code 1 or below is normal and code 5 means a site check failed. The
        /// indicator's alarmList holds the site IDs it watches.
        /// </summary>
        private void UpdateGlobalIndicatorForSiteCheck()
        {
            foreach (SensorObj globalIndicator in m_globalIndicatorObj)
            {
                if (globalIndicator.active)
                {
                    // A normal indicator switches to 5 as soon as any watched site has a failing
                    // entry. The failure rule is checked again with the current
                    // m_siteCheckWrnEvent.
                    if (globalIndicator.sensorID <= 1)
                    {
                        for (int i = 0; i < m_siteCheckResultList.Count; i++)
                        {
                            if (globalIndicator.alarmList.Contains(Convert.ToInt32(m_siteCheckResultList[i].siteID)))
                            {
                                if ((m_siteCheckResultList[i].dialResult == 1) || (m_siteCheckResultList[i].dialResult > 1 && m_siteCheckWrnEvent))
                                {
                                    globalIndicator.sensorID = 5;
                                    break;
                                }
                            }
                        }
                    }
                    else if (globalIndicator.sensorID == 5)
                    {
                        bool isSiteCheckResultExist = false;
                        for (int i = 0; i < m_siteCheckResultList.Count; i++)
                        {
                            if (globalIndicator.alarmList.Contains(Convert.ToInt32(m_siteCheckResultList[i].siteID)))
                            {
                                if ((m_siteCheckResultList[i].dialResult == 1) || (m_siteCheckResultList[i].dialResult > 1 && m_siteCheckWrnEvent))
                                {
                                    isSiteCheckResultExist = true;
                                    break;
                                }
                            }
                        }
                        if (!isSiteCheckResultExist)
                        {
                            globalIndicator.sensorID = 1;
                        }
                    }

                    // The image index follows the state code, so code 5 shows image 5. A code of
                    // -1 keeps the current image.
                    if (globalIndicator.sensorID != -1)
                    {
                        globalIndicator.imageID = globalIndicator.sensorID;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same state change as the global pass, but for one site per indicator. It looks
        /// only at the first entry in the result list for the indicator's own site.
        /// </summary>
        private void UpdateSiteIndicatorForSiteCheck()
        {
            foreach (SensorObj siteIndicator in m_siteIndicatorObj)
            {
                if (siteIndicator.active)
                {
                    if (siteIndicator.sensorID <= 1)
                    {
                        for (int i = 0; i < m_siteCheckResultList.Count; i++)
                        {
                            if (Convert.ToInt32(siteIndicator.siteID) == Convert.ToInt32(m_siteCheckResultList[i].siteID))
                            {
                                if ((m_siteCheckResultList[i].dialResult == 1) || (m_siteCheckResultList[i].dialResult > 1 && m_siteCheckWrnEvent))
                                {
                                    siteIndicator.sensorID = 5;
                                    break;
                                }
                                // The loop stops at the first entry for this site even when that
                                // entry is not a failure, so later entries for the same site are
                                // never checked.
                                break;
                            }
                        }
                    }
                    else if (siteIndicator.sensorID == 5)
                    {
                        bool isSiteCheckResultExist = false;
                        for (int i = 0; i < m_siteCheckResultList.Count; i++)
                        {
                            if (Convert.ToInt32(siteIndicator.siteID) == Convert.ToInt32(m_siteCheckResultList[i].siteID))
                            {
                                if ((m_siteCheckResultList[i].dialResult == 1) || (m_siteCheckResultList[i].dialResult > 1 && m_siteCheckWrnEvent))
                                {
                                    isSiteCheckResultExist = true;
                                    break;
                                }
                                break;
                            }
                        }
                        if (!isSiteCheckResultExist)
                        {
                            siteIndicator.sensorID = 1;
                        }
                    }
                    if (siteIndicator.sensorID != -1)
                    {
                        siteIndicator.imageID = siteIndicator.sensorID;
                    }
                }
            }
        }

        /// <summary>
        /// Site-check results only update the result list here. The indicator passes redraw
        /// separately.
        /// </summary>
        private void UpdateAlarmEventStatusForSiteCheck(SiteCheckObj siteCheckObj)
        {
            UpdateSiteCheckObjList(siteCheckObj);
        }

        /// <summary>
        /// Changes the icon of the alarm sensor that matches this site and zero-based event source,
        /// then draws that icon and its name onto m_graphics. Other event types are ignored. The
        /// ones digit of imageID keeps the sensor's base icon. The tens digit records the state: 0
        /// normal, 10 disabled, 20 triggering for special types or without alarm, 30 not normal, 40
        /// disarmed, 50 triggering an alarm, 60 trigger unsupported or disabled. m_triggeringSensor
        /// holds the sensors currently in a triggering state.
        /// </summary>
        private void AlarmEventTrigger(string siteID, FenriNia.FenriNia.EventTypes eventTypes, FenriNia.FenriNia.EventStatus eventStatus, ushort eventSource)
        {
            if (eventTypes == FenriNia.FenriNia.EventTypes.Alarm)
            {
                foreach (SensorObj sensor in m_sensorObj)
                {
                    // Source index 0 matches sensorID 1. Only the first matching sensor is
                    // handled, because the loop breaks after drawing.
                    if (sensor.sensorID == eventSource + 1 &&
                        sensor.siteID == Convert.ToInt32(siteID))
                    {
                        if (eventStatus == FenriNia.FenriNia.EventStatus.DISABLED)
                        {
                            // A sensor that is still triggering keeps its triggering image while
                            // it goes inactive. Any other sensor gets the disabled series, so
                            // image 3 becomes 13.
                            if (m_triggeringSensor.Contains(sensor))
                            {
                                sensor.active = false;
                            }
                            else
                            {
                                sensor.active = false;
                                sensor.imageID = sensor.imageID % 10 + 10;
                            }
                        }
                        else
                        {
                            sensor.active = true;
                            switch (eventStatus)
                            {
                                case FenriNia.FenriNia.EventStatus.DISABLED:
                                    sensor.active = false;
                                    sensor.imageID = sensor.imageID % 10 + 10;
                                    break;
                                case FenriNia.FenriNia.EventStatus.Normal:
                                    {
                                        // Normal removes the state digit, so 53 becomes 3. An
                                        // ordinary sensor on a disarmed site then gets the
                                        // disarmed series, so 3 becomes 43.
                                        sensor.imageID = sensor.imageID % 10;
                                        if (sensor.specialType == SensorObj.SpecialType.NONE && GetIsDisarmStatus(sensor.siteID))
                                        {
                                            sensor.imageID = sensor.imageID % 10 + 40;
                                        }
                                        if (m_triggeringSensor.Contains(sensor))
                                        {
                                            m_triggeringSensor.Remove(sensor);
                                        }
                                        break;
                                    }
                                case FenriNia.FenriNia.EventStatus.TRIGGERING:
                                    {
                                        // An ordinary sensor gets the alarm series. Its alarm list
                                        // is reset to the single entry 0 and image 3 becomes 53.
                                        // Special-type sensors use the 20 series instead.
                                        if (sensor.specialType == SensorObj.SpecialType.NONE)
                                        {
                                            sensor.alarmList.Clear();
                                            sensor.alarmList.Add(0);
                                            sensor.imageID = sensor.imageID % 10 + 50;
                                        }
                                        else
                                        {
                                            sensor.imageID = sensor.imageID % 10 + 20;
                                        }
                                        if (!m_triggeringSensor.Contains(sensor))
                                        {
                                            m_triggeringSensor.Add(sensor);
                                        }
                                        sensor.active = true;
                                        break;
                                    }
                                case FenriNia.FenriNia.EventStatus.TRIGGERING_NO_ALARM:
                                    {
                                        // The alarm list is cleared only when the sensor starts
                                        // triggering. A sensor that is already triggering keeps
                                        // its list.
                                        if (!m_triggeringSensor.Contains(sensor))
                                        {
                                            sensor.alarmList.Clear();
                                            m_triggeringSensor.Add(sensor);
                                        }                                        
                                        sensor.imageID = sensor.imageID % 10 + 20;
                                        sensor.active = true;
                                        break;
                                    }
                                case FenriNia.FenriNia.EventStatus.TRIGGERING_NO_CONNECTION:
                                    {
                                        if (!m_triggeringSensor.Contains(sensor))
                                        {
                                            sensor.alarmList.Clear();
                                            m_triggeringSensor.Add(sensor);
                                        }
                                        // Without a connection, the alarm list is cleared on every
                                        // update, not only on the first one.
                                        sensor.alarmList.Clear();
                                        sensor.imageID = sensor.imageID % 10 + 20;
                                        sensor.active = true;
                                        break;
                                    }
                                case FenriNia.FenriNia.EventStatus.TRIGGERING_UNSUPPORTED:
                                case FenriNia.FenriNia.EventStatus.TRIGGERING_DISABLED:
                                    {
                                        // Leaving the triggering set also clears the alarm list.
                                        // The 60 series then marks the trigger as unsupported or
                                        // disabled.
                                        if (m_triggeringSensor.Contains(sensor))
                                        {
                                            m_triggeringSensor.Remove(sensor);
                                            sensor.alarmList.Clear();
                                        }
                                        sensor.imageID = sensor.imageID % 10 + 60;
                                        break;
                                    }
                                case FenriNia.FenriNia.EventStatus.TRIGGERING_NOT_NORMAL:
                                    {
                                        if (m_triggeringSensor.Contains(sensor))
                                        {
                                            m_triggeringSensor.Remove(sensor);
                                        }
                                        // An active sensor moves to the not-normal series unless
                                        // it already shows the 60 series. An inactive one gets the
                                        // disabled series.
                                        if (sensor.active)
                                        {
                                            if (sensor.imageID != sensor.imageID % 10 + 60)
                                            {
                                                sensor.imageID = sensor.imageID % 10 + 30;
                                            }
                                        }
                                        else
                                        {
                                            sensor.imageID = sensor.imageID % 10 + 10;
                                        }
                                        break;
                                    }
                            }
                        }
                        // The image list must have an entry at every index used here, up to the 60
                        // series plus the base digit. The name is drawn distant pixels above the
                        // icon.
                        m_graphics.DrawImage(imageList_Sensor.Images[sensor.imageID],
                                             new Rectangle(sensor.locationX,
                                                           sensor.locationY,
                                                           sensor.size, sensor.size));
                        m_graphics.DrawString(sensor.name,
                                          m_fontType,
                                          m_brush,
                                          new Point(sensor.locationX, sensor.locationY - distant));
                        break;
                    }
                }
            }
        }

        public void SetPTZEnable(bool enable)
        {
            this.m_isPTZEnable = enable;
        }

        /// <summary>
        /// The enabled flag is always stored, but it is applied to the map only while the window is
        /// visible and the toolbar is enabled. When the site is armed and enabled, the event matrix
        /// is loaded again so sensor states are current.
        /// </summary>
        public void SetArmEnableDisable(string siteID, bool isEnabled, bool isArmed)
        {
            m_isArmEnable = isEnabled;
            if (this.Visible && toolStrip_main.Enabled)
            {                
                ChangeArmEnableStatus(siteID, isArmed, m_isArmEnable);
                if (isArmed && m_isArmEnable)
                {
                    GetInitializeEventMatrix();
                }
            }
        }

        /// <summary>
        /// Sets every type-2 audio object of the site to the given state: image 0 when active, 1
        /// when not. The map is redrawn only if such an object exists.
        /// </summary>
        public void SetAudioEnable(string siteID, bool enable)
        {
            try
            {
                bool isValidObjExist = false;
                foreach (AudioObj audio in m_audioObj)
                {
                    // Site IDs are compared as numbers, so differently formatted strings for the
                    // same ID still match.
                    if (audio.type == 2 && Convert.ToInt32(audio.siteID) == Convert.ToInt32(siteID))
                    {
                        isValidObjExist = true;
                        audio.active = enable;
                        if (audio.active)
                        {
                            audio.imageID = 0;
                        }
                        else
                        {
                            audio.imageID = 0 + 1;
                        }
                    }
                }
                if (isValidObjExist)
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
        /// Disarming an enabled site marks it disarmed and moves its active ordinary sensors to the
        /// disarmed image series. Any other case with a non-empty site ID marks it armed and gives
        /// those sensors back their base image. The saved armed-state list is cleared in both
        /// branches.
        /// </summary>
        private void ChangeArmEnableStatus(string siteID, bool isArmed, bool isEnabled)
        {
            try
            {
                bool isSiteExist = false;
                // Only disarmed plus enabled counts as disarming. Arm disabled counts as armed
                // here, whatever isArmed says.
                if ( (isArmed == false && isEnabled == true) )
                {
                    SetIsDisarmStatus(Convert.ToInt32(siteID), true);
                    m_sensorStatusWhenArmed.Clear();
                    foreach (SensorObj sensor in m_sensorObj)
                    {
                        if (Convert.ToInt32(siteID) == sensor.siteID)
                        {
                            isSiteExist = true;
                            if (sensor.specialType == SensorObj.SpecialType.NONE && sensor.active)
                            {
                                // Only ordinary, active sensors change. An inactive sensor keeps
                                // its disabled image, and image 3 becomes 43.
                                sensor.imageID = sensor.imageID % 10 + 40;
                            }
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(siteID))
                {
                    SetIsDisarmStatus(Convert.ToInt32(siteID), false);
                    foreach (SensorObj sensor in m_sensorObj)
                    {
                        if (sensor.siteID == Convert.ToInt32(siteID)
                            && sensor.active && sensor.specialType == SensorObj.SpecialType.NONE )
                        {
                            // Keeping only the ones digit turns 43 back into 3.
                            sensor.imageID = sensor.imageID % 10 + 0;
                        }
                    }
                    // This branch always redraws, even if the site has no sensors on this map.
                    isSiteExist = true;
                    m_sensorStatusWhenArmed.Clear();
                }

                if (isSiteExist)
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
        /// Checks every placed object against the sites the site map manager knows, collects the
        /// site short forms for the toolbar combo box, and removes GoTo links to maps that cannot
        /// be resolved. An object whose site name cannot be resolved is made inactive, given its
        /// inactive image and has its short font cleared. Most object kinds also get site ID -1
        /// when inactive, so status updates for real sites never match them.
        /// </summary>
        private void LoadComponents()
        {
            int noSuchID = -1;
            string noSuchFont = string.Empty;
            m_siteShortFormList.Clear();
            // This site-ID reset applies to every inactive audio object, including ones that were
            // already inactive before this method ran.
            foreach (AudioObj audio in m_audioObj)
            {
                if (ConvertSiteIDToSiteName(audio.siteID) != "")
                {
                    AddSiteShortForm(audio.siteID, audio.siteShortFont);
                }
                else
                {
                    audio.active = false;
                    audio.imageID = 1;
                    audio.siteShortFont = noSuchFont;
                }
                if (!audio.active)
                {
                    audio.siteID = noSuchID;
                }
            }
            foreach (XMLCameraObj camera in m_cameraObj)
            {
                if (ConvertSiteIDToSiteName(camera.siteID) != "")
                {
                    AddSiteShortForm(camera.siteID, camera.siteShortFont);
                }
                else
                {
                    camera.active = false;
                    // The camera image index is moved into the range above CAMERA_TYPE. For
                    // example, image 2 becomes 2 plus CAMERA_TYPE.
                    camera.imageID = camera.imageID % CAMERA_TYPE + CAMERA_TYPE;
                    camera.siteShortFont = noSuchFont;
                }
                if (!camera.active)
                {
                    camera.siteID = noSuchID;
                }
            }
            foreach (SensorObj sensor in m_sensorObj)
            {
                if (ConvertSiteIDToSiteName(sensor.siteID) != "")
                {
                    // The sensor ID is reassigned by special type, from 17 for arm/disarm tamper
                    // to 21 for network loss.
                    if (sensor.specialType == SensorObj.SpecialType.ARM_DISARM)
                    {
                        sensor.sensorID = 17;
                    }
                    else if (sensor.specialType == SensorObj.SpecialType.POWER_FAILURE)
                    {
                        sensor.sensorID = 18;
                    }
                    else if (sensor.specialType == SensorObj.SpecialType.SYSTEM_TAMPER)
                    {
                        sensor.sensorID = 19;
                    }
                    else if (sensor.specialType == SensorObj.SpecialType.SECURITY_SWITCH)
                    {
                        sensor.sensorID = 20;
                    }
                    else if (sensor.specialType == SensorObj.SpecialType.NETWORK_LOSS)
                    {
                        sensor.sensorID = 21;
                    }
                    // Short forms are collected only for sensors whose site resolves.
                    AddSiteShortForm(sensor.siteID, sensor.siteShortFont);
                }
                else
                {
                    sensor.active = false;
                    sensor.imageID = sensor.imageID % 10 + 10;
                    sensor.siteShortFont = noSuchFont;
                }
                if (!sensor.active)
                {
                    sensor.siteID = noSuchID;
                }
            }
            foreach (SwitchObj switcher in m_switchObj)
            {
                if (ConvertSiteIDToSiteName(switcher.siteID) != "")
                {
                    AddSiteShortForm(switcher.siteID, switcher.siteShortFont);
                }
                else
                {
                    switcher.active = false;
                    switcher.imageID = 1;
                    switcher.siteShortFont = noSuchFont;
                }
                if (!switcher.active)
                {
                    switcher.siteID = noSuchID;
                }
                // Any integer modulo 1 is 0, so every switch leaves this loop with image 0,
                // including one just set to 1 above.
                switcher.imageID = switcher.imageID % 1;
            }
            foreach (SensorObj siteIndicator in m_siteIndicatorObj)
            {
                if (ConvertSiteIDToSiteName(siteIndicator.siteID) != "")
                {
                    AddSiteShortForm(siteIndicator.siteID, siteIndicator.siteShortFont);
                }
                else
                {
                    siteIndicator.active = false;
                    siteIndicator.imageID = 1;
                    siteIndicator.siteShortFont = noSuchFont;
                }
                if (!siteIndicator.active)
                {
                    siteIndicator.siteID = noSuchID;
                }
            }

            // A transmitter on an unknown site keeps its active flag. Only its image and font
            // change, and its site ID is reset only if it is already inactive.
            foreach (SensorObj transmitter in m_transmitterObj)
            {
                if (ConvertSiteIDToSiteName(transmitter.siteID) != "")
                {
                    AddSiteShortForm(transmitter.siteID, transmitter.siteShortFont);
                }
                else
                {
                    transmitter.imageID = 1;
                    transmitter.siteShortFont = noSuchFont;
                }
                if (!transmitter.active)
                {
                    transmitter.siteID = noSuchID;
                }
            }
            foreach (SensorObj globalIndicator in m_globalIndicatorObj)
            {
                // The alarm list of a global indicator holds site IDs. Each resolvable site gets a
                // short form, defaulting to "S" plus its ID.
                foreach (int siteID in globalIndicator.alarmList)
                {
                    if (ConvertSiteIDToSiteName(siteID) != "")
                    {
                        AddSiteShortForm(siteID, string.Empty);
                    }
                }
                if (!globalIndicator.active)
                {
                    globalIndicator.alarmList.Clear();
                }
                // Every global indicator starts in the normal state, code 1 with image 1, which
                // the site-check pass then moves between 1 and 5.
                globalIndicator.sensorID = 1;
                globalIndicator.imageID = 1;
            }
            // Motion objects keep their site ID even when they are inactive.
            foreach (SensorObj motion in m_motionObj)
            {
                if (ConvertSiteIDToSiteName(motion.siteID) != "")
                {
                    AddSiteShortForm(motion.siteID, motion.siteShortFont);
                }
                else
                {
                    motion.active = false;
                    motion.imageID = 1;
                    motion.siteShortFont = noSuchFont;
                }
            }

            // Each combo box entry reads "short form: site name". The first entry is selected
            // whenever there is one.
            siteShortFormToolStripComboBox.Items.Clear();
            foreach (SiteMapEditor.SiteShortForm siteShortForm in m_siteShortFormList)
            {
                siteShortFormToolStripComboBox.Items.Add(siteShortForm.shortForm + ": " + ConvertSiteIDToSiteName(siteShortForm.site_ID));
            }
            if (siteShortFormToolStripComboBox.Items.Count > 0)
            {
                siteShortFormToolStripComboBox.SelectedIndex = 0;
            }

            // deleteGoToObjList actually collects the GoTo objects to keep, those whose target map
            // name resolves. It then replaces m_goToObj.
            ArrayList deleteGoToObjList = new ArrayList();
            foreach (GoToObj goTo in m_goToObj)
            {
                if (ConvertMapIDToMapName(goTo.linkTo) != "")
                {
                    deleteGoToObjList.Add(goTo);
                }
            }
            m_goToObj = deleteGoToObjList;
        }

        /// <summary>
        /// Adds a short-form entry for the site to m_siteShortFormList unless an equal entry is
        /// already there. An empty short font becomes "S" plus the ID, so site 12 gets "S12".
        /// </summary>
        private void AddSiteShortForm(int siteId, string shortFont)
        {
            SiteMapEditor.SiteShortForm siteShortForm = new SiteMapEditor.SiteShortForm();
            siteShortForm.site_ID = siteId;
            if (shortFont.Equals(string.Empty))
            {
                shortFont = "S" + siteId.ToString();
            }

            if (shortFont != "")
            {
                siteShortForm.shortForm = shortFont;
                if (!m_siteShortFormList.Contains(siteShortForm))
                {
                    m_siteShortFormList.Add(siteShortForm);
                }
            }
        }

        /// <summary>
        /// Looks up the name through the site map manager from the ID as text. Callers here treat
        /// an empty result as an unknown site.
        /// </summary>
        private string ConvertSiteIDToSiteName(int id)
        {
            return m_siteMapManager.ConvertSiteIDToSiteName(id.ToString());
        }

        /// <summary>
        /// Toggles the history panel and records the choice in m_showHistoryAlways, so the flag
        /// always matches what the user last chose.
        /// </summary>
        private void toolStripButton_history_Click(object sender, EventArgs e)
        {
            if (historyGroupBox.Visible != true)
            {
                historyGroupBox.Visible = true;
                this.m_showHistoryAlways = true;
            }
            else
            {
                historyGroupBox.Visible = false;
                this.m_showHistoryAlways = false;
            }
        }

        /// <summary>
        /// Creates the map table form and subscribes its double-click handler on first use only, so
        /// the handler is never attached twice. Later clicks pass the current map list again and
        /// show or raise the same form.
        /// </summary>
        private void button_showSiteMapList_Click(object sender, EventArgs e)
        {
            if (m_siteMapTable == null)
            {
                m_siteMapTable = new SiteMapTableForm();
                m_siteMapTable.SetSiteMapTableData(m_siteMapObj);
                m_siteMapTable.OnSiteMapTableDoubleClickEvent += new SiteMapTableForm.SiteMapTableDoubleClickEvent(m_siteMapTable_OnSiteMapTableDoubleClickEvent);
                m_siteMapTable.Show();
            }
            else
            {
                m_siteMapTable.SetSiteMapTableData(m_siteMapObj);
                if (!m_siteMapTable.Visible)
                {
                    m_siteMapTable.Show();
                }
                else
                {
                    m_siteMapTable.BringToFront();
                }
            }
        }

        /// <summary>
        /// Only positive map IDs are loaded from the table.
        /// </summary>
        private void m_siteMapTable_OnSiteMapTableDoubleClickEvent(object sender, string id)
        {
            if (Convert.ToInt32(id) > 0)
            {
                SetSiteMapID(id);
                GetSiteIDBySiteMapID(id);
            }
        }

        /// <summary>
        /// The toolbar stays disabled until the reply arrives, which blocks switch and arm updates
        /// and prevents overlapping requests. The handler is subscribed before the request is sent,
        /// so an early reply is still caught.
        /// </summary>
        private void button_defaultMap_Click(object sender, EventArgs e)
        {
            toolStrip_main.Enabled = false;
            m_siteMapManager.m_ic.OnDefaultSiteMapReceivedEvent += new IC.VVInfoClient.DefaultSiteMapReceivedEvent(m_ic_OnDefaultSiteMapReceivedEvent);
            m_siteMapManager.m_ic.ReqDefaultMap();
        }

        /// <summary>
        /// Handles the reply to a default-map request. It first unsubscribes itself, so each
        /// request is handled once. It then takes SiteMap_ID from the first row of the first table,
        /// if that column exists, and either loads that map or handles the case of no default.
        /// </summary>
        private void m_ic_OnDefaultSiteMapReceivedEvent(object sender, DataSet db)
        {
            try
            {
                // A new delegate built on the same target and method compares equal, so removing
                // it this way detaches the handler added in button_defaultMap_Click.
                m_siteMapManager.m_ic.OnDefaultSiteMapReceivedEvent -= new VVInfoClient.DefaultSiteMapReceivedEvent(m_ic_OnDefaultSiteMapReceivedEvent);
                // The ID is reset before the parse, so a reply without tables, rows or the column
                // leaves it empty.
                this.m_defaultSiteMapID = string.Empty;
                if (db.Tables.Count > 0)
                {
                    try
                    {
                        DataTable dataTable = db.Tables[0];
                        if (dataTable.Rows.Count > 0)
                        {
                            DataRow dataRow = dataTable.Rows[0];
                            foreach (DataColumn dColumn in dataTable.Columns)
                            {
                                if (dColumn.ColumnName == "SiteMap_ID")
                                {
                                    m_defaultSiteMapID = dataRow["SiteMap_ID"].ToString();
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex) 
                    { 
                        m_defaultSiteMapID = string.Empty; 
                        AsyncLogWriter.logCatch(this, ex); 
                    }
                }
                if (m_defaultSiteMapID != string.Empty)
                {
                    // A request of type WHEN_CLOSE loads the default map even while the window is
                    // hidden. Other requests load it only while the window is visible. Either way,
                    // it needs m_accessableSiteMap to be set.
                    if (this.m_requestSiteMapType == RequestSiteMapType.WHEN_CLOSE)
                    {
                        if (this.m_accessableSiteMap != null)
                        {
                            SetSiteMapID(m_defaultSiteMapID);
                        }
                    }
                    else
                    {
                        if (this.Visible)
                        {
                            if (this.m_accessableSiteMap != null)
                            {
                                SetSiteMapID(m_defaultSiteMapID);
                            }
                        }
                    }
                }
                else if (m_defaultSiteMapID == string.Empty)
                {
                    // With no default map, a WHEN_CLOSE request resets the request type and keeps
                    // the window hidden. Any other request shows a timed message, restores the
                    // current map's components if one is loaded, and re-enables the toolbar.
                    if (this.m_requestSiteMapType == RequestSiteMapType.WHEN_CLOSE)
                    {
                        this.m_requestSiteMapType = RequestSiteMapType.NONE;
                        this.Visible = false;
                    }
                    else
                    {
                        AutoHideMessageBox messageForm = new AutoHideMessageBox(this.Location, this.Size, this.m_title, LangTranslator.Translate("No default map exists!"), 5, false);
                        messageForm.Show();
                        if (m_siteMapID != 0)
                        {
                            SetSiteMapComponentsInitilizeStatus();
                        }
                        toolStrip_main.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Returns the site ID that the site map manager associates with the map ID.
        /// </summary>
        private string GetSiteIDBySiteMapID(string id)
        {
            return m_siteMapManager.GetAssociatedSiteIDBySiteMapID(id);
        }
        /// <summary>
        /// Raises OnAudioReceptionClickEvent with the mouse position, the site and the channel for
        /// the current audio object, only when its site is connected and the object is active.
        /// </summary>
        private void OnAudioReception_Click()
        {
            if (CheckIsConnectedSite(m_currentAudioObj.siteID) && m_currentAudioObj.active)
            {
                AudioCtrlEx.SiteAudioSettings siteAudioSettings = m_audioControl.GetSiteAudioSettings(m_currentAudioObj.siteID.ToString());
                // Channels start at 1, so channel 2 reads index 1 of audioReceptionInstalled. The
                // click is ignored when reception is not installed on that channel while site
                // audio and reception are both enabled. When the installed array is null, this
                // check is skipped.
                if ( siteAudioSettings.audioReceptionInstalled != null && !siteAudioSettings.audioReceptionInstalled[m_currentAudioObj.channel - 1] && siteAudioSettings.isSiteAudioEnabled && siteAudioSettings.isAudioReceptionEnabled)
                {
                    return;
                }
                if (this.OnAudioReceptionClickEvent != null)
                {
                    Point location = Control.MousePosition;
                    this.OnAudioReceptionClickEvent(this, location, m_currentAudioObj.siteID, m_currentAudioObj.channel);
                }
            }
        }

        /// <summary>
        /// Stores where the audio reception form should appear. GetAuidoReceptionFormPosition
        /// returns this same point.
        /// </summary>
        public void SetAudioReceptionFormPosition(int left, int top)
        {
            m_audioReceptionFormPosition = new Point(left, top);
        }

        public Point GetAuidoReceptionFormPosition()
        {
            return m_audioReceptionFormPosition;
        }
    }        
}
