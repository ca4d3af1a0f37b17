/*
 * Reacts to arm/disarm, switch and event status events from the global connection manager, and to
 * on-screen icon clicks in event video windows. The results go to the toolbar and status buttons,
 * the switch control, the site map viewer (when open), the event status form, the tree view icons
 * and the spot-event queue. Each handler usually forwards the data to the site map viewer first
 * and then updates the controls on this form. Shared state includes the per-site allowed-switch
 * bit masks in m_siteSwitchDictionary, the m_lockImage lock around image assignments, and the
 * MIN_SIZE_FOR_LIVE_SWITCH panel size. Site selection is debounced through the lazily created
 * m_delaySiteSelect timer.
 */
using System;

namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        #region private function

        /// <summary>
        /// Shows, hides and re-images the arm/disarm button, the security switch button, the
        /// schedule checkbox and their toolstrip counterparts for one site. The outcome depends
        /// first on which arm features the site supports and then on the site's arm/disarm mode.
        /// Image list slots used here pair up with resource images: 0 dim, 1 deep green (armed), 2
        /// red (disarmed), 3 schedule light green, 4 schedule green and 5 schedule red.
        /// </summary>
        private void UpdateArmDisarmStatus(String siteID, Boolean isArmed, Boolean isEnabled)
        {
            // Only the site currently selected in the connection status manager is drawn; events
            // for any other site return here. The IDs are compared as integers, so "07" and "7"
            // match. A non-numeric, non-empty ID makes Convert.ToInt32 throw FormatException.
            if (String.IsNullOrEmpty(this.m_connectionStatusManager.SelectedSiteID) ||
                String.IsNullOrEmpty(siteID) ||
                Convert.ToInt32(this.m_connectionStatusManager.SelectedSiteID) != Convert.ToInt32(siteID))
            {
                return;
            }

            // A site with neither built-in arm/disarm input nor scheduled arm/disarm gets every
            // arm-related control hidden and the toolstrip arm button unchecked. Nothing further
            // is evaluated for that site.
            if (!this.m_globalConnectionManager.GetIsSupportFeature(
                siteID, FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.SupportBuiltInArmDisArmInput)) &&
                !this.m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.SupportScheduledArmDisArm)))
            {
                this.armDisarmStatusBtn.Visible = false;
                this.securitySwitchStatusBtn.Visible = false;
                this.armScheduleStatusCheckBox.Visible = false;
                this.toolStripButtonSiteArmDisarm.Visible = false;
                this.toolStripButtonSiteSecuritySwitch.Visible = false;
                this.toolStripButtonSiteArmDisarm.Checked = false;
                return;
            }

            // Scheduled arm/disarm support is what enables the mode-based handling below. A site
            // that supports only the built-in input falls to the else branch, which changes the
            // button's visibility but not its image.
            if (this.m_globalConnectionManager.GetIsSupportFeature(
                siteID, FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.SupportScheduledArmDisArm)))
            {
                switch (this.m_globalConnectionManager.GetArmDisarmMode(siteID))
                {
                    // In hardware mode the arm button image always follows isArmed. Without a
                    // built-in security switch, the switch controls are also hidden.
                    case SDKContainer.ArmDisarmMode.Hardware:

                        // Hardware mode never uses the schedule checkbox. The security switch
                        // controls are hidden only when the site lacks a built-in security switch;
                        // otherwise their visibility is left as it was.
                        this.armScheduleStatusCheckBox.Visible = false;
                        this.toolStripButtonSiteArmDisarm.Checked = false;
                        if (!this.m_globalConnectionManager.GetIsSupportFeature(
#pragma warning disable 642
                            siteID, FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.SupportBuiltInSecuritySwitch)))
#pragma warning restore 642
                        {
                            this.securitySwitchStatusBtn.Visible = false;
                            this.toolStripButtonSiteSecuritySwitch.Visible = false;
                        }
                        if (isArmed)
                        {
                            // Image assignments are made under m_lockImage so that the button and
                            // toolstrip images change together. Armed uses slot 1 and deep green.
                            lock (this.m_lockImage)
                            {
                                this.armDisarmStatusBtn.BackgroundImage = this.m_armDisarmAndSecuritySwitchImageList[1];
                                this.toolStripButtonSiteArmDisarm.Image = VV.Properties.Resources.Arm_deepgreen_40x40;
                            }
                        }
                        else
                        {
                            lock (this.m_lockImage)
                            {
                                this.armDisarmStatusBtn.BackgroundImage = this.m_armDisarmAndSecuritySwitchImageList[2];
                                this.toolStripButtonSiteArmDisarm.Image = VV.Properties.Resources.Arm_red_40x40;
                            }
                        }
                        // In hardware mode the image is set even when disabled; isEnabled only
                        // decides whether the two arm buttons are visible.
                        this.armDisarmStatusBtn.Visible = isEnabled;
                        this.toolStripButtonSiteArmDisarm.Visible = isEnabled;
                        break;
                    // Software mode always hides the security switch and schedule controls. When
                    // disabled, both arm images show the dim state (slot 0) instead of armed or
                    // disarmed.
                    case SDKContainer.ArmDisarmMode.Software:
                        this.armDisarmStatusBtn.Visible = isEnabled;
                        this.securitySwitchStatusBtn.Visible = false;
                        this.armScheduleStatusCheckBox.Visible = false;
                        this.toolStripButtonSiteArmDisarm.Visible = isEnabled;
                        this.toolStripButtonSiteSecuritySwitch.Visible = false;
                        this.toolStripButtonSiteArmDisarm.Checked = false;

                        if (isEnabled)
                        {
                            if (isArmed)
                            {
                                lock (this.m_lockImage)
                                {
                                    this.armDisarmStatusBtn.BackgroundImage = this.m_armDisarmAndSecuritySwitchImageList[1];
                                    this.toolStripButtonSiteArmDisarm.Image = VV.Properties.Resources.Arm_deepgreen_40x40;
                                }
                            }
                            else
                            {
                                lock (this.m_lockImage)
                                {
                                    this.armDisarmStatusBtn.BackgroundImage = this.m_armDisarmAndSecuritySwitchImageList[2];
                                    this.toolStripButtonSiteArmDisarm.Image = VV.Properties.Resources.Arm_red_40x40;
                                }
                            }
                        }
                        else
                        {
                            lock (this.m_lockImage)
                            {
                                this.armDisarmStatusBtn.BackgroundImage = this.m_armDisarmAndSecuritySwitchImageList[0];
                                this.toolStripButtonSiteArmDisarm.Image = VV.Properties.Resources.Arm_dim_40x40;
                            }
                        }
                        break;
                    // In schedule mode the plain arm button is hidden. The schedule checkbox and
                    // the toolstrip arm button become the indicators, both visible only when
                    // isEnabled.
                    case SDKContainer.ArmDisarmMode.Schedule:
                        this.armDisarmStatusBtn.Visible = false;
                        this.securitySwitchStatusBtn.Visible = false;
                        this.armScheduleStatusCheckBox.Visible = isEnabled;
                        this.toolStripButtonSiteArmDisarm.Visible = isEnabled;
                        this.toolStripButtonSiteSecuritySwitch.Visible = false;

                        // With scheduling on, the checkbox and toolstrip button are checked, and
                        // the image follows isArmed: slot 4 and green when armed, slot 5 and red
                        // when disarmed.
                        if (this.m_globalConnectionManager.GetArmScheduledEnabled(siteID))
                        {
                            this.armScheduleStatusCheckBox.Checked = true;
                            this.toolStripButtonSiteArmDisarm.Checked = true;

                            if (isArmed)
                            {
                                lock (this.m_lockImage)
                                {
                                    this.armScheduleStatusCheckBox.BackgroundImage = this.m_armDisarmAndSecuritySwitchImageList[4];
                                    this.toolStripButtonSiteArmDisarm.Image = VV.Properties.Resources.schedule_Arm_green_40x40;
                                }
                            }
                            else
                            {
                                lock (this.m_lockImage)
                                {
                                    this.armScheduleStatusCheckBox.BackgroundImage = this.m_armDisarmAndSecuritySwitchImageList[5];
                                    this.toolStripButtonSiteArmDisarm.Image = VV.Properties.Resources.schedule_Arm_red_40x40;
                                }
                            }
                        }
                        else
                        {
                            // With scheduling off, the light green image (slot 3) is shown
                            // whatever isArmed is.
                            this.armScheduleStatusCheckBox.Checked = false;
                            lock (this.m_lockImage)
                            {
                                this.armScheduleStatusCheckBox.BackgroundImage = this.m_armDisarmAndSecuritySwitchImageList[3];
                                this.toolStripButtonSiteArmDisarm.Image = VV.Properties.Resources.schedule_Arm_lightgreen_40x40;
                            }
                        }

                        // ArmStatusCheckBoxUpdate is called after the images are set. It receives
                        // the armed flag and a fresh read of the schedule-enabled flag.
                        ArmStatusCheckBoxUpdate(isArmed, this.m_globalConnectionManager.GetArmScheduledEnabled(siteID));

                        break;
                }

                // ArmStatusUpdate runs after every mode branch, with the mode read again from the
                // connection manager. For a mode value matching none of the three cases, this call
                // is the only update made.
                ArmStatusUpdate(this.m_globalConnectionManager.GetArmDisarmMode(siteID), isArmed, isEnabled);
            }
            else
            {
                // Sites with built-in input but no scheduled support only toggle the arm button's
                // visibility; its current image is kept.
                this.armDisarmStatusBtn.Visible = isEnabled;
                this.armScheduleStatusCheckBox.Visible = false;
            }
        }

        /// <summary>
        /// Passes the new arm state to the site map viewer when it is open, then refreshes this
        /// form's controls. SetArmEnableDisable takes isEnabled before isArmed, the reverse of this
        /// handler's parameter order.
        /// </summary>
        private void m_globalConnectionManager_OnArmStatusChangedEvent(object sender,
            GlobalConnectionManager.UnitTypes type, Int32 sdkIndex, String siteID, Boolean isArmed, Boolean isEnabled)
        {
            if (this.m_siteMapViewerForm != null)
            {
                this.m_siteMapViewerForm.SetArmEnableDisable(siteID, isEnabled, isArmed);
            }

            UpdateArmDisarmStatus(siteID, isArmed, isEnabled);
        }

        /// <summary>
        /// Recomputes the enabled state of every switch shown in switchCtrl for one site. It
        /// combines the user's per-switch right array with the site's allowed bit mask, where bit i
        /// covers switch index i, starting from 0. Example: allowedSwitchMask 5 (binary 101) with
        /// switchMask [true, true, false] enables switch 0, disables switch 1 (bit clear) and
        /// disables switch 2 (no user right).
        /// </summary>
        private void UpdateSwitchUserRight(String siteID)
        {
            if (String.IsNullOrEmpty(siteID))
            {
                return;
            }

            // Nothing changes unless switchCtrl has this site selected and the database user
            // rights allow switch control.
            if (this.switchCtrl.GetIsSiteSelected(siteID) && this.m_databaseUserControlRights.IsAllowSwitch())
            {
                Boolean[] switchMask = this.m_siteUserControlRights.GetSwitchMask(siteID);
                if (switchMask != null)
                {
                    // When the dictionary exists but has no entry for the site, no switch is
                    // touched in this branch.
                    if (this.m_siteSwitchDictionary != null)
                    {
                        if (this.m_siteSwitchDictionary.ContainsKey(Convert.ToInt32(siteID)))
                        {
                            UInt32 allowedSwitchMask = this.m_siteSwitchDictionary[Convert.ToInt32(siteID)];
                            // This loop runs MAX_NUM_OF_SWITCH_ALLOW_FOR_MONITORING_RIGHT times
                            // and indexes switchMask[i], so the user mask needs at least that many
                            // entries.
                            for (Int32 i = 0; i < Global.MAX_NUM_OF_SWITCH_ALLOW_FOR_MONITORING_RIGHT; i++)
                            {
                                Boolean haveSwitchRight = (((allowedSwitchMask & (1 << i)) > 0) && switchMask[i]);
                                this.switchCtrl.SetSwitchEnable(siteID, i, haveSwitchRight);
                            }
                        }
                    }
                    else
                    {
                        // With no site mask dictionary, the user mask alone decides, over its own
                        // full length.
                        for (Int32 i = 0; i < switchMask.Length; i++)
                        {
                            this.switchCtrl.SetSwitchEnable(siteID, i, switchMask[i]);
                        }
                    }
                }
                else
                {
                    // With no user mask, only the site bit mask is applied. If the site has no
                    // dictionary entry either, the switches keep their current state.
                    if (this.m_siteSwitchDictionary != null && this.m_siteSwitchDictionary.ContainsKey(Convert.ToInt32(siteID)))
                    {
                        UInt32 allowedSwitchMask = this.m_siteSwitchDictionary[Convert.ToInt32(siteID)];
                        for (Int32 i = 0; i < Global.MAX_NUM_OF_SWITCH_ALLOW_FOR_MONITORING_RIGHT; i++)
                        {
                            Boolean haveSwitchRight = ((allowedSwitchMask & (1 << i)) != 0);
                            this.switchCtrl.SetSwitchEnable(siteID, i, haveSwitchRight);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies one switch's status to the map viewer and to switchCtrl. switchID counts from 1,
        /// and switchID - 1 is both the control index and the bit position in the site mask.
        /// </summary>
        private void m_globalConnectionManager_OnSwitchStatusChangedEvent(object sender,
            GlobalConnectionManager.UnitTypes type, Int32 sdkIdx, String siteID, Int32 switchID, Boolean isEnable,
            Boolean isChecked, Int32 maxNumOfSwitches)
        {
            // Example: maxNumOfSwitches 4 and switchID 5 gives 4 >= 4, so the event is dropped
            // before any index is used.
            if ((switchID - 1) >= maxNumOfSwitches)
            {
                // Could happen because switchID is according to Network Units.
                // If using a site with a hub of different switch configurations,
                // the switchID on the “Site Properties - Switch” will be wrong and not synchronized
                // with the switchID shown in “SAM – Security Switches” of sureSIGHT Installer.
                return;
            }

            if (this.m_siteMapViewerForm != null)
            {
                // The map viewer receives the 1-based switchID unchanged. Enabled is ANDed with
                // the site bit, so switchID 3 tests bit value 4.
                if (this.m_siteSwitchDictionary != null && this.m_siteSwitchDictionary.ContainsKey(Convert.ToInt32(siteID)))
                {
                    UInt32 allowedSwitchMask = this.m_siteSwitchDictionary[Convert.ToInt32(siteID)];
                    this.m_siteMapViewerForm.SetSwitchStatus(switchID, isEnable && (((allowedSwitchMask & (1 << (switchID - 1))) != 0)), isChecked, siteID);
                }
                else
                {
                    this.m_siteMapViewerForm.SetSwitchStatus(switchID, isEnable, isChecked, siteID);
                }
            }

            if (this.switchCtrl.GetIsSiteSelected(siteID) && this.m_databaseUserControlRights.IsAllowSwitch())
            {
                // The live switch panel minimum size is 100 for four or fewer switches and
                // MIN_SIZE_FOR_LIVE_SELECTION otherwise. The panel is re-laid out only when that
                // value actually changes, not on every switch event.
                if (maxNumOfSwitches <= 4) // 2x4
                {
                    if (MIN_SIZE_FOR_LIVE_SWITCH != 100)
                    {
                        MIN_SIZE_FOR_LIVE_SWITCH = 100;
                        UpdateLiveViewExpandablePanelSize();
                    }
                }
                else if (MIN_SIZE_FOR_LIVE_SWITCH != MIN_SIZE_FOR_LIVE_SELECTION)
                {
                    MIN_SIZE_FOR_LIVE_SWITCH = MIN_SIZE_FOR_LIVE_SELECTION;
                    UpdateLiveViewExpandablePanelSize();
                }

                // Gives the control the switch index and the site's switch count before the enable
                // and checked states are set.
                switchCtrl.SetMaxSwitches(siteID, switchID - 1, maxNumOfSwitches);

                Boolean[] switchMask = this.m_siteUserControlRights.GetSwitchMask(siteID);
                // The user mask is used only if it covers this switch; a shorter or missing mask
                // falls to the branch that ignores user rights. In every branch the checked state
                // is set regardless of the enabled result.
                if (switchMask != null && switchID - 1 < switchMask.Length)
                {
                    if (this.m_siteSwitchDictionary != null && this.m_siteSwitchDictionary.ContainsKey(Convert.ToInt32(siteID)))
                    {
                        UInt32 allowedSwitchMask = this.m_siteSwitchDictionary[Convert.ToInt32(siteID)];
                        this.switchCtrl.SetSwitchEnable(siteID, switchID - 1, isEnable && switchMask[switchID - 1] && (((allowedSwitchMask & (1 << (switchID - 1))) != 0)));
                        this.switchCtrl.SetSwitchStatus(siteID, switchID - 1, isChecked);
                    }
                    else
                    {
                        this.switchCtrl.SetSwitchEnable(siteID, switchID - 1, isEnable && switchMask[switchID - 1]);
                        this.switchCtrl.SetSwitchStatus(siteID, switchID - 1, isChecked);
                    }
                }
                else
                {
                    if (this.m_siteSwitchDictionary != null && this.m_siteSwitchDictionary.ContainsKey(Convert.ToInt32(siteID)))
                    {
                        UInt32 allowedSwitchMask = this.m_siteSwitchDictionary[Convert.ToInt32(siteID)];
                        this.switchCtrl.SetSwitchEnable(siteID, switchID - 1, isEnable && (((allowedSwitchMask & (1 << (switchID - 1))) != 0)));
                        this.switchCtrl.SetSwitchStatus(siteID, switchID - 1, isChecked);
                    }
                    else
                    {
                        this.switchCtrl.SetSwitchEnable(siteID, switchID - 1, isEnable);
                        this.switchCtrl.SetSwitchStatus(siteID, switchID - 1, isChecked);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a left click on an on-screen icon in an event video window by comparing the icon
        /// index against known icon values. Clicks on any other icon do nothing.
        /// </summary>
        private void m_eventVideoViewManager_OnOsdIconLeftClickEvent(object sender, Int32 sdkIndex, Int16 camIndex, Int16 iconIndex)
        {
            // Digital zoom-in hides the PTZ icon; restore undoes the digital zoom first and then
            // shows the PTZ icon again.
            if (iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.digitalPtzZoomIn32x32)
            {
                this.ShowPTZIcon(MainForm.sureSIGHTWindowType.Event, sdkIndex, false);
            }
            else if (iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.digitalPtzRestore32x32)
            {
                this.DigitalZoomRestore(MainForm.sureSIGHTWindowType.Event, sdkIndex);
                this.ShowPTZIcon(MainForm.sureSIGHTWindowType.Event, sdkIndex, true);
            }
            else if (iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.ptz32x32_enabled || iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.ptz32x32)
            {
                // PTZ can be toggled only while digital zoom is at the level 0 preset; at any
                // other zoom level the click is ignored.
                Int16 digitalZoom = m_eventConnectionManager.GetDigitalZoom(sdkIndex);
                if (digitalZoom == m_digitalZoomLevelPreset[(Int32)DigitalZoomButtonStatus.DIGITAL_ZOOM_LEVEL0])
                {
                    ShowPTZTips(false);
                    // The menu item becomes the inverse of the current PTZ state, and that value
                    // becomes the new PTZ state. Drag-and-drop is allowed only while PTZ is off.
                    eventPTZEnableToolStripMenuItem.Checked = !m_eventConnectionManager.GetIsPTZControlEnabled(sdkIndex);
                    m_eventConnectionManager.SetAllowDragAndDrop(sdkIndex, !eventPTZEnableToolStripMenuItem.Checked);

                    m_eventConnectionManager.SetIsPTZControlEnabled(sdkIndex, eventPTZEnableToolStripMenuItem.Checked);

                    // Turning PTZ off restores the default cursor in that window.
                    if (!eventPTZEnableToolStripMenuItem.Checked)
                    {
                        m_eventVideoViewManager.SetCursor(sdkIndex, System.Windows.Forms.Cursors.Default);
                    }
                    this.ShowPTZIcon(MainForm.sureSIGHTWindowType.Event, sdkIndex, true);

                    // PTZ state is read back after it is set. The digital PTZ icon is shown only
                    // when PTZ control is off.
                    Boolean isPTZ = m_eventConnectionManager.GetIsPTZControlEnabled(sdkIndex);
                    this.ShowDigitalPTZIcon(MainForm.sureSIGHTWindowType.Event, sdkIndex, !isPTZ);

                    // Only turning PTZ on is written to the user operation log, using the site's
                    // name.
                    if (eventPTZEnableToolStripMenuItem.Checked)
                    {
                        String siteID = m_eventConnectionManager.GetSiteIDFromSDK(sdkIndex);
                        String siteName = m_siteTreeViewManager.GetSiteName(siteID);

                        this.m_ic.LogUserOperation(GarraRex.Objects.UserOperation.PTZ, siteName);
                    }
                }
            }
            else if (iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.alarmTriggered32x32 ||
                    iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.alarmTriggering32x32 ||
                    iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.motionTriggered32x32 ||
                    iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.motionTriggering32x32 ||
                    iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.vlTriggered32x32 ||
                    iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.vlTriggering32x32 ||
                    iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.analyticTriggered32x32 ||
                    iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.analyticTriggering32x32 ||
                    iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.globalTriggering32x32 ||
                    iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.globalTriggered32x32)
            {
                // The clicked window's event matrix is fetched first; the numeric site number is
                // needed later for the alarm sensor name lookup.
                FenriNia.FenriNia.EventMatrix[][] eventMatrix = m_eventConnectionManager.GetEventMatrix(sdkIndex);
                String siteID = m_eventConnectionManager.GetSiteIDFromSDK(sdkIndex);
                // A window whose site ID is empty or not numeric has no event status to show.
                Int32 siteNo;
                if (!Int32.TryParse(siteID, out siteNo))
                    return;
                FenriNia.FenriNia.EventMatrix[][] analyticEventMatrix = null;
                Boolean[] EnabledFeatures = null;

                // Analytic matrix and enabled features stay null unless the analytics manager
                // knows this site and camera. In that case UpdateEventStatus receives nulls for
                // both.
                if (m_videoAnalyticsManager != null)
                {
                    com.garrarex.AnalyticMod.SiteInfoItem myCurrSite = m_videoAnalyticsManager.GetSiteInfoItemBySiteID(siteID, camIndex);
                    if (myCurrSite != null)
                    {
                        EnabledFeatures = myCurrSite.mEnabledFeature;
                        analyticEventMatrix = m_eventConnectionManager.GetEventMatrixAnalyticBySiteId(siteID, camIndex);
                    }
                }

                String[] camNames = m_siteTreeViewManager.GetCameraName(siteID);
                // Sensor names, camera names and event status are pushed before the clear-event
                // permission and the icon display are updated.
                this.m_eventVideoViewManager.SetAlarmSensorName(sdkIndex, m_globalConnectionManager.GetAlarmSensorName(siteNo));
                this.m_eventVideoViewManager.SetCamName(sdkIndex, camNames);
                this.m_eventVideoViewManager.UpdateEventStatus(sdkIndex, eventMatrix, analyticEventMatrix, EnabledFeatures);

                // noTVT becomes true only for a GarraRexSDK site whose serial number passes
                // IsTVTSdkSerialNo. Any GarraRexSDK site also makes the site video quality menu
                // item visible.
                Boolean noTVT = false;

                GarraRex.Objects.SiteObj myCurrSiteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                if (myCurrSiteObj != null)
                {
                    if (myCurrSiteObj.siteType == GarraRex.Objects.SiteType.GarraRexSDK)
                    {
                        this.siteVideoQualityToolStripMenuItem.Visible = true;
                        if (GarraRex.Helper.IsTVTSdkSerialNo(myCurrSiteObj.Serial_Num))
                        {
                            noTVT = true;
                        }
                    }
                }

                // The first flag is the EventCtrl group right ANDed with !noTVT; the second is the
                // EventCtrl right alone. A site where noTVT is true may hold the right yet still
                // get false for the first flag.
                m_eventVideoViewManager.IsAllowClearEvent(sdkIndex, (m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.EventCtrl) & !noTVT), m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.EventCtrl));
                // The clicked icon is then passed on as a mouse-move on the same window.
                m_eventVideoViewManager.OsdIconMouseMove((SDKContainer.GarraRexOnScreenIcon)iconIndex, sdkIndex);
            }
            else if (iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.recOn32x32 ||
                     iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.recOff32x32 ||
                     iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.recOnSc32x32 ||
                     iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.recOffSc32x32 ||
                     iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32 ||
                     iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32 ||
                     iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32 ||
                     iconIndex == (Int16)SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32)
            {
                // Any recording state icon opens the recording information for the window's site.
                String siteID = m_eventConnectionManager.GetSiteIDFromSDK(sdkIndex);
                this.GetRecordingInfoDisplay(siteID);
            }
        }

        /// <summary>
        /// Opens the clicked overlay link with its predefined application; sender, sdkIndex and
        /// type are not used.
        /// </summary>
        private void m_liveVideoViewManager_OnOsdLinkClickedEvent(object sender, Int32 sdkIndex, String type, String linkTarget)
        {
            EnvironmentManager.OpenWithPredefinedApp(linkTarget);
        }


        /// <summary>
        /// Installed-status changes go only to the site map viewer, and only when it is open.
        /// </summary>
        private void m_globalConnectionManager_OnEventInstalledStatusChangedEvent(object sender, GlobalConnectionManager.UnitTypes type, Int32 sdkIdx, String siteID, Int32 camIndex, FenriNia.FenriNia.EventTypes eventType, Int32 eventSource, FenriNia.FenriNia.EventMatrix eventMatrix)
        {
            if (this.m_siteMapViewerForm != null)
            {
                this.m_siteMapViewerForm.EventStatusChangedFromMainForm(siteID, camIndex, eventSource, eventType, eventMatrix);
            }
        }

        /// <summary>
        /// Fans one event status change out to logging, the event status form, connection status,
        /// spot popups, the global indicator, the map viewer, video icons, the spot queue, tree
        /// icons, the analytic alarm page and the suspension form, in that order. Any exception is
        /// logged by the catch, and the steps after it are skipped.
        /// </summary>
        private void m_globalConnectionManager_OnEventStatusChangedEvent(object sender,
            GlobalConnectionManager.UnitTypes type, Int32 sdkIdx, String siteID, Int32 camIndex, FenriNia.FenriNia.EventTypes eventType, Int32 eventSource, FenriNia.FenriNia.EventMatrix eventMatrix)
        {
            try
            {
                MelveTix.AsyncLogWriter.logMessage(this, "Global->OnEventStatusChangedEvent,siteID=" + siteID + ",camIndex=" + camIndex + ",eventType=" + eventType + ",status=" + eventMatrix.status);
                // -1 means no analytic engine; the analytic steps further down check for a value
                // of 0 or more.
                Int32 analyticAlarmEngId = -1;
                FenriNia.FenriNia.EventMatrix[][] myEventMatrix = null;
                // A negative sdkIdx leaves myEventMatrix null. Connection status, video icons and
                // spot handling then skip this event. An unknown unit type also leaves it null.
                if (sdkIdx >= 0)
                {
#pragma warning disable 642
                    if (type == GlobalConnectionManager.UnitTypes.Live)
#pragma warning restore 642
                    {
                        myEventMatrix = this.m_liveConnectionManager.GetEventMatrix(sdkIdx);
                    }
                    else if (type == GlobalConnectionManager.UnitTypes.Event)
                    {
                        myEventMatrix = this.m_eventConnectionManager.GetEventMatrix(sdkIdx);
                    }
                    else if (type == GlobalConnectionManager.UnitTypes.Dialback)
                    {
                        myEventMatrix = this.m_dialbackConnectionManager.GetEventMatrix(sdkIdx);
                    }
                }

                // Event types from Counting up to, but not including, MaxAnalyticEvent are
                // analytic. Their engine ID comes from the live connection manager's last analytic
                // alarm. For other types it is looked up by site and camera, when an analytics
                // manager exists.
                if (eventType >= FenriNia.FenriNia.EventTypes.Counting && eventType < FenriNia.FenriNia.EventTypes.MaxAnalyticEvent)
                {

                    analyticAlarmEngId = m_liveConnectionManager.getLastAnalyticAlarmEngId();
                }
                else if (m_videoAnalyticsManager != null)
                {
                    analyticAlarmEngId = m_videoAnalyticsManager.GetEngIDBySiteInfo(siteID, camIndex);
                }

                // The log entry is stamped with DateTime.Now, while the event status form below
                // uses the event's own eventDateTime.
                this.m_ic.LogEvent(siteID, this.m_userID, "", "", eventType, eventMatrix.status, eventSource, DateTime.Now);

                // Only alarms for a non-empty site carry a sensor name, taken from the site's
                // sensor name array at position eventSource. Every other event gets an empty name.
                if (eventType == FenriNia.FenriNia.EventTypes.Alarm && !String.IsNullOrEmpty(siteID))
                {
                    m_eventStatusForm.AddEvent(eventMatrix.eventDateTime, m_siteTreeViewManager.GetSiteObjectBySiteID(siteID).Name, eventType, eventMatrix.status, Convert.ToUInt16(eventSource), m_globalConnectionManager.GetAlarmSensorName(Convert.ToInt32(siteID))[eventSource]);
                }
                else
                {
                    m_eventStatusForm.AddEvent(eventMatrix.eventDateTime, m_siteTreeViewManager.GetSiteObjectBySiteID(siteID).Name, eventType, eventMatrix.status, Convert.ToUInt16(eventSource), "");
                }

                // When the popup setting is on, the event status form is shown on every event.
                if (this.m_isEventStatusPopupEnabled)
                {
                    m_eventStatusForm.Show();
                }

                if (sdkIdx >= 0)
                {
                    // The connection status manager receives the whole site matrix, not just this
                    // event.
                    ConnectionStatusManager.SiteInfo siteInfo = default(ConnectionStatusManager.SiteInfo);
                    siteInfo.siteID = siteID;
                    siteInfo.eventMatrix = myEventMatrix;
                    m_connectionStatusManager.UpdateEventStatusThreadSafe(siteInfo);
                }

                // Spot windows pop up only for non-analytic alarm, motion or video loss events
                // that are not Normal, on sites with at most one camera node, and only when spot
                // popups are enabled. Because && binds tighter than ||, the condition reads as
                // three type-and-status pairs.
                if (eventType < FenriNia.FenriNia.EventTypes.Counting)
                {
                    Int32 numOfSite = this.m_siteTreeViewManager.GetNumOfCameraForSiteNode(siteID);
                    if (numOfSite <= 1)
                    {
#pragma warning disable 642
                        if (eventType == FenriNia.FenriNia.EventTypes.Alarm &&
                            eventMatrix.status != FenriNia.FenriNia.EventStatus.Normal ||
                            ((eventType == FenriNia.FenriNia.EventTypes.Motion) &&
                            (eventMatrix.status != FenriNia.FenriNia.EventStatus.Normal)) ||
                            ((eventType == FenriNia.FenriNia.EventTypes.VideoLoss) &&
                        (eventMatrix.status != FenriNia.FenriNia.EventStatus.Normal)))
#pragma warning restore 642
                        {
                            if (this.m_isEventSpotWindowsPopupEnabled)
                            {
                                this.m_eventAssociatedCamManager.UpdateEventViewFromSettings(siteID, myEventMatrix, true);
                            }
                        }
                    }
                }

                // Non-analytic events update the global indicator with the whole site matrix.
                // Analytic events update it per engine and only when an engine ID was found.
                if (eventType < FenriNia.FenriNia.EventTypes.Counting)
                {
                    GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo siteEventInfo = default(GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo);
                    siteEventInfo.siteID = siteID;
                    siteEventInfo.eventMatrix = myEventMatrix;
                    globalEventIndicatorCtrl.updateSiteEventInfo(siteEventInfo);
                }
                else if (eventType >= FenriNia.FenriNia.EventTypes.Counting && eventType < FenriNia.FenriNia.EventTypes.MaxAnalyticEvent && analyticAlarmEngId >= 0)
                {
                    globalEventIndicatorCtrl.updateSiteAnalyticAlarmInfo(analyticAlarmEngId, eventType, eventMatrix, siteID, -1, eventSource);
                }

                if (this.m_siteMapViewerForm != null)
                {
                    this.m_siteMapViewerForm.EventStatusChangedFromMainForm(siteID, camIndex, eventSource, eventType, eventMatrix);
                }

                // Live and event viewers redraw event icons only for sites they have connected,
                // using the full analytic matrix from the live connection manager.
                if (myEventMatrix != null)
                {
                    FenriNia.FenriNia.EventMatrix[][][] myEventAnalyticMatrix = this.m_liveConnectionManager.GetFullEventMatrixAnalytic();
                    if (this.m_liveConnectionManager.GetIsASiteConnected(siteID))
                    {
                        this.m_liveVideoViewManager.SetDisplayEventIcon(myEventMatrix, myEventAnalyticMatrix, siteID);
                    }

                    if (this.m_eventConnectionManager.GetIsASiteConnected(siteID))
                    {
                        this.m_eventVideoViewManager.SetDisplayEventIcon(myEventMatrix, myEventAnalyticMatrix, siteID);
                    }
                }

                if (sdkIdx >= 0)
                {
                    // Starts at Normal, so an unrecognised unit type is treated as having no
                    // active event.
                    FenriNia.FenriNia.EventStatus highestEventStatus = FenriNia.FenriNia.EventStatus.Normal;
                    if (type == GlobalConnectionManager.UnitTypes.Live)
                    {
                        highestEventStatus = m_liveConnectionManager.GetHighestEventStatus(sdkIdx);
                    }
                    else if (type == GlobalConnectionManager.UnitTypes.Event)
                    {
                        highestEventStatus = m_eventConnectionManager.GetHighestEventStatus(sdkIdx);
                    }
                    else if (type == GlobalConnectionManager.UnitTypes.Dialback)
                    {
                        highestEventStatus = m_dialbackConnectionManager.GetHighestEventStatus(sdkIdx);
                    }

                    // Any status other than Normal or Uninstalled queues the site for spot
                    // handling and marks its tree node with the event-sound image.
                    if (highestEventStatus != FenriNia.FenriNia.EventStatus.Normal &&
                        highestEventStatus != FenriNia.FenriNia.EventStatus.Uninstalled)
                    {
                        m_spotEventManager.AddToQueue(Convert.ToInt32(siteID));
                        HandleSpotEvent();

                        // Searches the two-level tree for the first child whose site ID matches
                        // numerically, then stops both loops.
                        Boolean siteFound = false;
                        for (Int32 i = 0; i < liveSiteSelectionTreeViewTreeView.Nodes.Count; i++)
                        {
                            for (Int32 j = 0; j < liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes.Count; j++)
                            {
                                if (Convert.ToInt32(m_siteTreeViewManager.GetSiteID(liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes[j].Tag)) == Convert.ToInt32(siteID))
                                {
                                    GarraRex.Objects.SiteType myCurrSiteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);
                                    liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes[j].ImageIndex = m_siteTreeViewManager.GetSelectionCamImage((Int32)CommonClass.SiteTreeViewManager.TREE_DISPLAY_TYPE.CAMERA_DISPLAY_EVENT_SOUND, myCurrSiteType);
                                    liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes[j].SelectedImageIndex = m_siteTreeViewManager.GetSelectionCamImage((Int32)CommonClass.SiteTreeViewManager.TREE_DISPLAY_TYPE.CAMERA_DISPLAY_EVENT_SOUND, myCurrSiteType);
                                    siteFound = true;
                                    break;
                                }
                            }
                            if (siteFound)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A cleared site leaves the spot queue, and the sequential video state is
                        // reset once the queue is empty. HandleSpotEvent runs in both branches
                        // after the queue has changed, and the tree node goes back to the plain
                        // sound image.
                        m_spotEventManager.RemoveQueuedSiteInfo(Convert.ToInt32(siteID));
                        if (m_spotEventManager.GetQueuedSiteNum() <= 0)
                        {
                            this.ResetCurrentVideoVideoSeqentialTemp();
                        }

                        HandleSpotEvent();

                        bool siteFound = false;
                        for (Int32 i = 0; i < liveSiteSelectionTreeViewTreeView.Nodes.Count; i++)
                        {
                            for (Int32 j = 0; j < liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes.Count; j++)
                            {
                                if (Convert.ToInt32(m_siteTreeViewManager.GetSiteID(liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes[j].Tag)) == Convert.ToInt32(siteID))
                                {
                                    GarraRex.Objects.SiteType myCurrSiteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);
                                    liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes[j].ImageIndex = m_siteTreeViewManager.GetSelectionCamImage((Int32)CommonClass.SiteTreeViewManager.TREE_DISPLAY_TYPE.CAMERA_DISPLAY_SOUND, myCurrSiteType);
                                    liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes[j].SelectedImageIndex = m_siteTreeViewManager.GetSelectionCamImage((Int32)CommonClass.SiteTreeViewManager.TREE_DISPLAY_TYPE.CAMERA_DISPLAY_SOUND, myCurrSiteType);
                                    siteFound = true;
                                    break;
                                }
                            }
                            if (siteFound)
                            {
                                break;
                            }
                        }
                    }
                }

                // The analytic alarm page receives an entry only when an engine ID was found,
                // stamped with DateTime.Now.
                if (eventType >= FenriNia.FenriNia.EventTypes.Counting && eventType < FenriNia.FenriNia.EventTypes.MaxAnalyticEvent && analyticAlarmEngId >= 0)
                {
                    m_analyticAlarmStatusPage.updateEvent(analyticAlarmEngId, eventType, eventMatrix.status, DateTime.Now);
                }

                // The suspension form is refreshed for the currently selected site, not the
                // event's site. It is skipped when the selected ID is not numeric.
                if (m_eventSuspensionForm != null)
                {
                    Int32 siteIDSuspensionForm = -1;
                    if (Int32.TryParse(this.m_connectionStatusManager.SelectedSiteID, out siteIDSuspensionForm))
                    {
                        m_eventSuspensionForm.ResetEventMatrix(m_globalConnectionManager.GetEventMatrix(siteIDSuspensionForm.ToString()), siteIDSuspensionForm);
                        m_globalConnectionManager.GetEventSuspensionSetting(siteIDSuspensionForm);
                    }
                }
                // Stop and then Start restarts the associated-camera delay, so its countdown
                // begins again from the latest event.
                m_delayAssociatedCamTimer.Stop();
                m_delayAssociatedCamTimer.Start();
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Debounces site selection. The 600 ms timer is created on first use and its Tag holds the
        /// newest site ID. Each call restarts the countdown, so a run of quick selections leaves
        /// only the last site ID in Tag when the tick fires.
        /// </summary>
        private void ChangeGUIWhenSiteIsSelected(String siteID)
        {
            if (m_delaySiteSelect == null)
            {
                m_delaySiteSelect = new System.Windows.Forms.Timer();
                m_delaySiteSelect.Interval = 600;
                m_delaySiteSelect.Tick += new System.EventHandler(m_delaySiteSelect_Tick);
            }

            m_delaySiteSelect.Stop();
            m_delaySiteSelect.Tag = siteID;
            m_delaySiteSelect.Start();

        }

        #endregion

    }
}
