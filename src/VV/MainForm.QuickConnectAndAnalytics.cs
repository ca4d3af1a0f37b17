/*
 * Handles the main window's quick-connect box, view sequencing, help-menu toggles and the video
 * analytics menus. Text typed or picked in the connect combo box goes to QuickConnect, which
 * matches it against known sites and group video views. On a match it builds a list of site/camera
 * requests, picks a predefined video view large enough for them, fills its panels, passes the view
 * to the live connection manager, draws it and switches to live view. Text with no match opens the
 * add-site form, prefilled when it looks like an address. A timer steps through layouts or spot
 * panels, and each analytics menu item checks the licence counts held in fields before opening its
 * setup dialog.
 */
namespace VV
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using RemoteController;
    using IC;
    using System.Net;
    using CommonClass;
    using MelveTix;
    using VideoViewXml;
    using System.IO;

    using LangTranslationLib;
    using System.Windows.Forms.Design;
    using SiteManagementCtrl;
    using GarraRex.Objects;

    using com.garrarex.AnalyticMod;
    using VV.VideoAnalytics;

    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        #region QuickConnect Functions
        /// <summary>
        /// Builds requests from two sources. From m_quickConnSiteID it takes every camera slot that
        /// maps to a real camera. From the group in m_quickConnNXRID it takes camera 0 of each
        /// site. It then shows them all. If the site ID is empty and the group ID is zero, the list
        /// stays empty and a view for zero sites is requested.
        /// </summary>
        private void AutoFitToAllConnectedLiveSiteForQuickConnect()
        {
            List<RequestSDKConnection> rscList = new List<RequestSDKConnection>();
            
            for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
            {
                if (m_quickConnSiteID != string.Empty)
                {
                    // GetActualCameraIndex maps a slot from 0 to MAX_NUM_OF_CAMERA-1 to a camera
                    // index, or to -1 when the slot has no camera. Only existing cameras are
                    // queued.
                    int camIndex = m_siteTreeViewManager.GetActualCameraIndex(m_quickConnSiteID, i);

                    if (camIndex != -1)
                    {
                        RequestSDKConnection rsc = new RequestSDKConnection();
                        rsc.SiteID = m_quickConnSiteID;
                        rsc.CamIndex = camIndex;
                        rscList.Add(rsc);
                    }
                }
            }

            if (m_quickConnNXRID != 0)
            {
                List<string> siteIDList = m_siteTreeViewManager.GetSiteIDListOfAGroupID(m_quickConnNXRID, false, true);

                // The group ID is cleared as soon as it is read, so only this call uses it and a
                // later call adds no group sites.
                m_quickConnNXRID = 0;

                for (int i = 0; i < siteIDList.Count; i++)
                {
                    RequestSDKConnection rsc = new RequestSDKConnection();
                    rsc.SiteID = siteIDList[i];
                    rsc.CamIndex = 0;

                    rscList.Add(rsc);
                }
            }

            // The loop below indexes VideoPanels by request position, so the chosen view needs at
            // least as many panels as there are requests. For example, 5 requests need a view of 5
            // or more panels. Panels past the last request are left as the view supplies them.
            VideoView predefinedVideoView = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(rscList.Count);

            for (int i = 0; i < rscList.Count; i++)
            {
                predefinedVideoView.VideoPanels[i].SiteID = rscList[i].SiteID;
                predefinedVideoView.VideoPanels[i].CamIndex = rscList[i].CamIndex;
            }

            // Connections are changed before the view is drawn. In this overload the returned view
            // is not kept, so the view filled above is the one drawn.
            m_liveConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(predefinedVideoView);
            m_liveVideoViewManager.DrawVideoView(predefinedVideoView);

            // Calling the live-view button handler directly switches the window to the live page,
            // as a user click would.
            liveViewToolStripButton_Click(liveViewToolStripButton, null);
        }

        /// <summary>
        /// Walks the given sites in order and, within each site, every camera slot that has a real
        /// camera. It stops once the list reaches m_maxNumOfCamAllowedInLiveViewBasedOnLicense. For
        /// example, with a cap of 4 and two sites of 3 cameras each, it queues all three cameras of
        /// the first site and the first camera of the second.
        /// </summary>
        private void AutoFitToAllConnectedLiveSiteForQuickConnect(List<string> siteIDList)
        {
            List<RequestSDKConnection> rscList = new List<RequestSDKConnection>();

            for (int i = 0; i < siteIDList.Count; i++)
            {
                for (int j = 0; j < Global.MAX_NUM_OF_CAMERA; j++)
                {
                    int camIndex = m_siteTreeViewManager.GetActualCameraIndex(siteIDList[i], j);

                    if (camIndex != -1)
                    {
                        RequestSDKConnection rsc = new RequestSDKConnection();
                        rsc.SiteID = siteIDList[i];
                        rsc.CamIndex = camIndex;
                        rscList.Add(rsc);

                        // The cap is tested after each add, so the list never grows past it. A cap
                        // of 0 still admits one camera, because the first add happens before the
                        // first test.
                        if (rscList.Count >= m_maxNumOfCamAllowedInLiveViewBasedOnLicense)
                        {
                            break;
                        }
                    }
                }

                // The cap is tested again here so that the loop over sites also stops once the
                // inner loop has filled the quota. The inner break alone only leaves the camera
                // loop.
                if (rscList.Count >= m_maxNumOfCamAllowedInLiveViewBasedOnLicense)
                {
                    break;
                }
            }

            VideoView predefinedVideoView = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(rscList.Count);

            for (int i = 0; i < rscList.Count; i++)
            {
                predefinedVideoView.VideoPanels[i].SiteID = rscList[i].SiteID;
                predefinedVideoView.VideoPanels[i].CamIndex = rscList[i].CamIndex;
            }

            // The connection manager returns the view to draw, and that view replaces the one
            // filled in above.
            predefinedVideoView = m_liveConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(predefinedVideoView);

            m_liveVideoViewManager.DrawVideoView(predefinedVideoView);

            liveViewToolStripButton_Click(liveViewToolStripButton, null);
        }

        /// <summary>
        /// Shows one chosen camera of one site. The loop breaks on the first valid mapping, so at
        /// most one request is queued and the view gets one panel or none.
        /// </summary>
        private void AutoFitToAllConnectedLiveSiteForQuickConnect(string siteID, int camIndexIn)
        {
            List<RequestSDKConnection> rscList = new List<RequestSDKConnection>();

            for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
            {
                // Every pass maps camIndexIn. The loop counter is not used in the lookup.
                int camIndex = m_siteTreeViewManager.GetActualCameraIndex(siteID, camIndexIn);

                if (camIndex != -1)
                {
                    RequestSDKConnection rsc = new RequestSDKConnection();
                    rsc.SiteID = siteID;
                    rsc.CamIndex = camIndex;
                    rscList.Add(rsc);

                    break;
                }
            }

            VideoView predefinedVideoView = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(rscList.Count);

            for (int i = 0; i < rscList.Count; i++)
            {
                predefinedVideoView.VideoPanels[i].SiteID = rscList[i].SiteID;
                predefinedVideoView.VideoPanels[i].CamIndex = rscList[i].CamIndex;
            }

            predefinedVideoView = m_liveConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(predefinedVideoView);

            m_liveVideoViewManager.DrawVideoView(predefinedVideoView);

            liveViewToolStripButton_Click(liveViewToolStripButton, null);
        }

        /// <summary>
        /// Resolves the quick-connect text in this order. The placeholder prompt opens a blank
        /// add-site form. A site whose name, phone or serial number equals the text, or whose phone
        /// equals the text with ":1024" appended, is shown with all its cameras. A group video view
        /// with that name is requested. Anything that matches neither goes to the add-site form.
        /// The site search and the view search both run, so text that matches a site and a view
        /// name triggers both. Exceptions are logged and not rethrown.
        /// </summary>
        private void QuickConnect(string site_text)
        {
            try
            {
                bool IsMatchClientAndSiteID = false;

                if (site_text != "")
                {
                    // The combo box shows this translated prompt while it is empty and unfocused.
                    // Submitting the prompt is therefore treated as a request to add a site, not
                    // as a lookup.
                    if (site_text == LangTranslator.Translate("Enter site info to connect or add"))
                    {
                        ShowAddSiteManuallyForm(1.ToString(), "", "");
                        return;
                    }

                    SiteObj[] siteObjs = m_siteTreeViewManager.GetSiteObjs();

                    if (siteObjs != null)
                    {
                        for (int i = 0; i < siteObjs.Length; i++)
                        {
                            if (siteObjs[i].Name == site_text ||
                                siteObjs[i].Phone == site_text ||
                                siteObjs[i].Serial_Num == site_text ||
                                siteObjs[i].Phone == site_text + ":1024")
                            {
                                IsMatchClientAndSiteID = true;
                                m_quickConnSiteID = siteObjs[i].SiteID;
                                m_isWaitingForQuickConnect = false;
                                // The parameterless overload reads m_quickConnSiteID, so the field
                                // must be set, as it is just above, before this call.
                                AutoFitToAllConnectedLiveSiteForQuickConnect();
                                break;
                            }
                        }
                    }

                    VideoViewNode[] videoViewNodes = m_siteTreeViewManager.GetGroupVideoViewNodes();

                    if (videoViewNodes != null)
                    {
                        for (int i = 0; i < videoViewNodes.Length; i++)
                        {
                            // Only nodes of type VideoView are compared. The first one whose name
                            // equals the text is requested from the group views list.
                            if (videoViewNodes[i].type == VideoViewNodeType.VideoView && videoViewNodes[i].name == site_text)
                            {
                                IsMatchClientAndSiteID = true;
                                m_siteTreeViewManager.RequestVideoView(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, videoViewNodes[i].ID);
                                break;
                            }
                        }
                    }

                    if (!IsMatchClientAndSiteID)
                    {
                        bool isIP = CalroZa.EnvironmentManager.IsValidIPOrSureLinkOrDDNS(site_text);
                        bool IsDDNS = !isIP && CalroZa.EnvironmentManager.IsSureLinkAddr("www." + site_text + ".garrarex.net");

                        IPAddress ipAddress;

                        // Any one of four tests marks the text as an address: a literal IP parse,
                        // the direct address check, the wrapped short name, or the broad test.
                        if (IPAddress.TryParse(site_text, out ipAddress) == true ||
                            CalroZa.EnvironmentManager.IsSureLinkAddr(site_text) ||
                            IsDDNS || isIP)
                        {
                            // A short name that passed the wrapped test goes into both address
                            // fields in its expanded form. Otherwise the raw text fills both
                            // fields.
                            if (IsDDNS)
                            {
                                ShowAddSiteManuallyForm(1.ToString(), "www." + site_text + ".garrarex.net", "www." + site_text + ".garrarex.net");
                            }
                            else
                            {
                                ShowAddSiteManuallyForm(1.ToString(), site_text, site_text);
                            }

                            return;
                        }
                        else
                        {
                            // Text that is neither a known site nor an address goes only into the
                            // third argument, and the second is left empty.
                            ShowAddSiteManuallyForm(1.ToString(), "", site_text);
                        }

                    }
                }
            }
            catch (Exception error)
            {
                AsyncLogWriter.logCatch(this, error);
            }
        }

        /// <summary>
        /// Only the Return key submits. Any other key just edits the text.
        /// </summary>
        private void toolStripComboBoxConnectSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                QuickConnect(toolStripComboBoxConnectSite.Text);
            }
        }

        private void toolStripComboBoxConnectSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            QuickConnect(toolStripComboBoxConnectSite.Text);
        }
        #endregion

        #region Menu Item Clicked (Help)
        /// <summary>
        /// The check mark is toggled and then copied into m_isShowStartUpTipAgain, so the menu
        /// state and the field always hold the same value.
        /// </summary>
        private void toolStripMenuItemStartUpHelp_Click(object sender, EventArgs e)
        {

            toolStripMenuItemStartUpHelp.Checked = !toolStripMenuItemStartUpHelp.Checked;
            m_isShowStartUpTipAgain = toolStripMenuItemStartUpHelp.Checked;
        }

        /// <summary>
        /// Opens the setup guide PDF from the UserGuide folder next to the executable, using the
        /// shell's default handler. If the file is missing nothing happens, and any failure to
        /// start it is ignored.
        /// </summary>
        private void toolStripMenuItemShowPeopleCountingSetupGuide_Click(object sender, EventArgs e)
        {
            try
            {
                string userGuideFilename = Application.StartupPath + Path.DirectorySeparatorChar + "UserGuide" + Path.DirectorySeparatorChar + "GarraRex Flow Analysis setup guide.pdf";
                if (File.Exists(userGuideFilename))
                {
                    System.Diagnostics.Process.Start(userGuideFilename);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same toggle pattern as the start-up tip. The check state is mirrored into
        /// m_isShowAddingOnvifSiteHelpAgain, and the Help drop-down resyncs the check mark from
        /// that field when it opens.
        /// </summary>
        private void toolStripMenuItemShowAddOnvifSiteWarning_Click(object sender, EventArgs e)
        {
            toolStripMenuItemShowAddOnvifSiteHelpAgain.Checked = !toolStripMenuItemShowAddOnvifSiteHelpAgain.Checked;
            m_isShowAddingOnvifSiteHelpAgain = toolStripMenuItemShowAddOnvifSiteHelpAgain.Checked;
        }

        /// <summary>
        /// Mirrors the toggled check state into m_isShowNoSiteHelpAgain.
        /// </summary>
        private void toolStripMenuItemShowAddOrConnectSiteHelp_Click(object sender, EventArgs e)
        {
            toolStripMenuItemShowAddOrConnectSiteHelp.Checked = !toolStripMenuItemShowAddOrConnectSiteHelp.Checked;
            m_isShowNoSiteHelpAgain = toolStripMenuItemShowAddOrConnectSiteHelp.Checked;
        }
        private void toolStripMenuItemShowPlaybackHelp_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Whenever the settings button's Enabled state changes, its image is swapped between the
        /// normal resource and a dimmed copy. The lock serialises this with any other code that
        /// locks m_lockImage.
        /// </summary>
        private void siteRemoteSettingBtn_EnabledChanged(object sender, EventArgs e)
        {
            lock (m_lockImage)
            {
                siteRemoteSettingBtn.BackgroundImage = (siteRemoteSettingBtn.Enabled == true) ? VV.Properties.Resources.Settings_35x35 :
                    CalroZa.EnvironmentManager.ConvertToDim(VV.Properties.Resources.Settings_35x35);
            }
        }

        /// <summary>
        /// Opens the vendor web site in the default browser. A failure to launch it is ignored.
        /// </summary>
        private void toolStripLabelLogo_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.garrarex.com");
            }
            catch
            {

            }
        }

        #region Sequential Functions
        /// <summary>
        /// Applies the sequential interval choice to m_sequentialTimer. Index 0, or no selection,
        /// stops the timer. Any other index restarts it with m_sequentialModeTimeInSeconds[index]
        /// seconds, so an entry of 10 gives 10000 ms. Stopping the timer before setting Interval
        /// means the next tick comes a full interval after the change. Errors, such as an index
        /// past the end of the table, are ignored.
        /// </summary>
        private void UpdateSequentialTimer()
        {
            try
            {
                if (toolStripComboBoxPageSequentialTime != null && m_sequentialTimer != null)
                {
                    if (toolStripComboBoxPageSequentialTime.SelectedIndex == 0 || toolStripComboBoxPageSequentialTime.SelectedIndex == -1)
                    {
                        m_sequentialTimer.Stop();
                    }
                    else
                    {
                        m_sequentialTimer.Stop();
                        int sequentialTimeIndex = toolStripComboBoxPageSequentialTime.SelectedIndex;
                        m_sequentialTimer.Interval = m_sequentialModeTimeInSeconds[sequentialTimeIndex] * 1000;
                        m_sequentialTimer.Start();
                    }
                }
            }
            catch
            {

            }
        }

        private void toolStripComboBoxPageSequentialTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box beside the view buttons shows the same choice.
            int index = toolStripComboBoxPageSequentialTime.SelectedIndex;
            // The other box is only assigned when the index is valid for its item list and differs
            // from its current selection.
            if (index >= 0 && index < comboBoxSequentialMode.Items.Count && comboBoxSequentialMode.SelectedIndex != index)
            {
                comboBoxSequentialMode.SelectedIndex = index;
            }

            UpdateSequentialTimer();

            ResetCurrentVideoVideoSeqentialTemp();
        }

        /// <summary>
        /// On each tick, a spot view advances its spot panels. A normal view with 1, 4, 8, 9 or 16
        /// panels advances by replaying a click on the layout check box for its Style. Views with
        /// any other panel count are left unchanged.
        /// </summary>
        private void m_sequentialTimer_Tick(object sender, EventArgs e)
        {
            VideoView lastVideoView = m_liveVideoViewManager.GetCurrentVideoView();

            if (lastVideoView.IsSpot)
            {
                HandleSpotSequential(lastVideoView);
            }
            else if (lastVideoView.Count == 1 ||
                lastVideoView.Count == 4 ||
                lastVideoView.Count == 8 ||
                lastVideoView.Count == 9 ||
            lastVideoView.Count == 16)
            {
                // The check box array is indexed by the numeric value of the view's Style.
                m_liveAutoViewModeCheckBox_Click(m_liveAutoViewModeCheckBox[(int)lastVideoView.Style], null);
            }
        }

        /// <summary>
        /// Does nothing when the live connection manager has no connections. If the step is not
        /// paused, the spot sequential manager derives the next view from the current one. Its spot
        /// panels are then connected, and the new view is drawn.
        /// </summary>
        private void HandleSpotSequential(VideoView lastVideoView)
        {
            if (m_liveConnectionManager.GetNumOfConnection() > 0)
            {
                // The first spot panel decides whether sequencing is paused
                for (int i = 0; i < lastVideoView.Count; i++)
                {
                    if (lastVideoView.VideoPanels[i].IsSpot == true)
                    {
                        bool isStopSequential = m_liveVideoViewManager.GetIsStopSequentialTemp(lastVideoView.VideoPanels[i].SDKIndex);
                        if (isStopSequential == true)
                        {
                            return;
                        }

                        break;
                    }

                }


                // Only the spot panels of the new view become connection requests. Each request
                // carries the panel's SDK index as well as its site and camera.
                VideoView videoView = m_spotSequentialManager.GetSequentialVideoView(lastVideoView);

                List<RequestSDKConnection> rscList = new List<RequestSDKConnection>();

                for (int i = 0; i < videoView.Count; i++)
                {
                    if (videoView.VideoPanels[i].IsSpot == true)
                    {

                        RequestSDKConnection rsc = new RequestSDKConnection();
                        rsc.SDKIndex = videoView.VideoPanels[i].SDKIndex;
                        rsc.SiteID = videoView.VideoPanels[i].SiteID;
                        rsc.CamIndex = videoView.VideoPanels[i].CamIndex;
                        rscList.Add(rsc);
                    }
                }

                // Cameras are connected before the view is drawn, the same connect-then-draw order
                // the quick-connect paths use.
                m_liveConnectionManager.ConnectCamerasByList(rscList, true);
                m_liveVideoViewManager.DrawVideoView(videoView);
            }
        }
        #endregion

        /// <summary>
        /// When focus leaves an empty box, the translated prompt is shown in grey as a placeholder.
        /// QuickConnect and the Enter handler compare against the same translated text, so all
        /// three places must use the same key.
        /// </summary>
        private void toolStripComboBoxConnectSite_Leave(object sender, EventArgs e)
        {
            if (toolStripComboBoxConnectSite.Text == "")
            {
                toolStripComboBoxConnectSite.Text = LangTranslator.Translate("Enter site info to connect or add");
                toolStripComboBoxConnectSite.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// On focus, the placeholder is cleared and the colour reset to black so typing starts in
        /// an empty box. Real text is left untouched.
        /// </summary>
        private void toolStripComboBoxConnectSite_Enter(object sender, EventArgs e)
        {
            if (toolStripComboBoxConnectSite.Text == LangTranslator.Translate("Enter site info to connect or add"))
            {
                toolStripComboBoxConnectSite.Text = "";
                toolStripComboBoxConnectSite.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The remote setting form is disabled and flagged before the request is sent, so the flag
        /// is already set by the time any reply is handled.
        /// </summary>
        private void RequestExternalCamProperties(ConnectionManager cm, int sdkIndex, int camID)
        {
            m_remoteVideoSettingForm.EnableAllGUI(false);
            m_remoteVideoSettingForm.IsRequestingRequestExternalCamProperties = true;
            cm.RequestExternalCamPropertiesEvent(sdkIndex, camID);
        }

        /// <summary>
        /// Each time the Help menu opens, the ONVIF help item is hidden and its check mark is
        /// resynced from m_isShowAddingOnvifSiteHelpAgain.
        /// </summary>
        private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {

            toolStripMenuItemShowAddOnvifSiteHelpAgain.Visible = false;
            toolStripMenuItemShowAddOnvifSiteHelpAgain.Checked = m_isShowAddingOnvifSiteHelpAgain;
        }


        #region VideoAnalytics Functions
        /// <summary>
        /// Shows an error when all five analytic licence counts are zero. Otherwise the alarm
        /// status popup appears above the mouse, with Y offset by the page height so the page's
        /// bottom edge sits at the pointer. For example, with the cursor at (800, 600) and a page
        /// height of 200, the popup is placed at (800, 400).
        /// </summary>
        private void showAnalyticEventView()
        {
            if (m_maxNumOfPeopleCountingCamAllowed == 0 &&
                m_maxNumOfIntrusionDetectionAllowed == 0 &&
                m_maxNumOfLoiteringDetectionAllowed == 0 &&
                m_maxNumOfUnattendedObjDetectionAllowed == 0 &&
                m_maxNumOfTamperDetectionAllowed == 0)
            {
                MessageBox.Show(LangTranslator.Translate("You have no video analytic license registered."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Point p = Cursor.Position;
            mAnalyticAlarmPopupContainer.Show(new Point(p.X, p.Y - m_analyticAlarmStatusPage.Height));
        }

        private void onAnalyticAlarmViewClose()
        {
            mAnalyticAlarmPopupContainer.Hide();
        }
        /// <summary>
        /// The stored popup setting is applied before the event status form is shown, raised and
        /// activated.
        /// </summary>
        private void onAnalyticAlarmViewEventLog()
        {
            m_eventStatusForm.SetPopUpEnabled(m_isEventStatusPopupEnabled);
            m_eventStatusForm.Show();
            m_eventStatusForm.BringToFront();
            m_eventStatusForm.Activate();
        }

        /// <summary>
        /// The four setup menu items follow one pattern. Each refuses when its licence count is
        /// zero. Otherwise it opens the shared setup dialog modally, passing true for users outside
        /// the admin group together with the analytic's item ID. Once the dialog closes, it
        /// refreshes overlays in the event and live view managers.
        /// </summary>
        private void toolStripMenuItemVideoAnalytics_Click(object sender, EventArgs e)
        {
            if (m_maxNumOfPeopleCountingCamAllowed == 0)
            {
                MessageBox.Show(LangTranslator.Translate("You have no Flow Analysis license registered."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_formVideoAnalyticsSetup.Init(!m_databaseUserControlRights.IsAdminGroupUser(), SiteSettingItem.kCountingId);
            m_formVideoAnalyticsSetup.ShowDialog();

            // The overlays are refreshed only after ShowDialog returns, so both views redraw after
            // any changes made in the dialog.
            m_eventVideoViewManager.RefreshAnalyticOverlay();
            m_liveVideoViewManager.RefreshAnalyticOverlay();
        }

        private void toolStripMenuItemIntrusionDetection_Click(object sender, EventArgs e)
        {
            if (m_maxNumOfIntrusionDetectionAllowed == 0)
            {
                MessageBox.Show(LangTranslator.Translate("You have no intrusion detection license registered."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_formVideoAnalyticsSetup.Init(!m_databaseUserControlRights.IsAdminGroupUser(), SiteSettingItem.kIntrusionId);
            m_formVideoAnalyticsSetup.ShowDialog();
            m_eventVideoViewManager.RefreshAnalyticOverlay();
            m_liveVideoViewManager.RefreshAnalyticOverlay();
        }

        private void toolStripMenuItemLoiteringDetection_Click(object sender, EventArgs e)
        {
            if (m_maxNumOfLoiteringDetectionAllowed == 0)
            {
                MessageBox.Show(LangTranslator.Translate("You have no loitering detection license registered."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_formVideoAnalyticsSetup.Init(!m_databaseUserControlRights.IsAdminGroupUser(), SiteSettingItem.kLoiteringId);
            m_formVideoAnalyticsSetup.ShowDialog();
            m_eventVideoViewManager.RefreshAnalyticOverlay();
            m_liveVideoViewManager.RefreshAnalyticOverlay();
        }

        private void toolStripMenuItemMissingObjDetection_Click(object sender, EventArgs e)
        {
            if (m_maxNumOfUnattendedObjDetectionAllowed == 0)
            {
                MessageBox.Show(LangTranslator.Translate("You have no unattended/missing object detection license registered."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_formVideoAnalyticsSetup.Init(!m_databaseUserControlRights.IsAdminGroupUser(), SiteSettingItem.kUnattendedObjId);
            m_formVideoAnalyticsSetup.ShowDialog();
            m_eventVideoViewManager.RefreshAnalyticOverlay();
            m_liveVideoViewManager.RefreshAnalyticOverlay();
        }

        /// <summary>
        /// DisableAllTopMost and EnableAllTopMost bracket the modal report, as they do around the
        /// wizards below. Each boolean passed in is true when the matching licence count is above
        /// zero.
        /// </summary>
        private void setupForm_OnStatisticReportEvent(object sender)
        {
            DisableAllTopMost();
            using (SystemLogForm systemLogForm = new SystemLogForm(m_ic, m_siteTreeViewManager, m_videoAnalyticsManager, m_maxNumOfPeopleCountingCamAllowed > 0, m_maxNumOfIntrusionDetectionAllowed > 0, m_maxNumOfLoiteringDetectionAllowed > 0, m_maxNumOfUnattendedObjDetectionAllowed > 0))
            {
                systemLogForm.PeopleCountingDefaultDisplay = new SystemLogForm.DefaultDisplay("", 0, true);
                systemLogForm.ShowDialog(this);
            }
            EnableAllTopMost();
        }
        #endregion

        /// <summary>
        /// The Live SDK type selects the live manager's current view. Any other type selects the
        /// event manager's view.
        /// </summary>
        private void GetVideoViewBySelectedSDKInfo(out VideoView vv)
        {
            if (m_selectedSDKInfo.selectedSDKType == SDKType.Live)
            {
                vv = m_liveVideoViewManager.GetCurrentVideoView();
            }
            else
            {
                vv = m_eventVideoViewManager.GetCurrentVideoView();
            }
        }

        /// <summary>
        /// Returns a view manager and a connection manager from the same side, live or event, so
        /// callers always query a matching pair.
        /// </summary>
        private void GetManagerBySelectedSDKInfo(out VideoViewManager vm, out ConnectionManager cm)
        {
            if (m_selectedSDKInfo.selectedSDKType == SDKType.Live)
            {
                vm = m_liveVideoViewManager;
                cm = m_liveConnectionManager;
            }
            else
            {
                vm = m_eventVideoViewManager;
                cm = m_eventConnectionManager;
            }
        }

        /// <summary>
        /// Finds the site and camera behind the selected SDK slot, then the analytics engine ID for
        /// them. An ID of 0 or more means Flow Analysis is configured, and the counting line is
        /// shown. A negative ID produces an error message. Exceptions are logged.
        /// </summary>
        private void toolStripMenuItemShowPeopleCountingLine_Click(object sender, EventArgs e)
        {
            try
            {
                VideoViewManager vm = null;
                ConnectionManager cm = null;

                GetManagerBySelectedSDKInfo(out vm, out cm);

                string siteID = cm.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex);
                int camID = vm.GetCamIDFromSDKIndex(m_selectedSDKInfo.selectedSDKIndex);
                int engID = m_videoAnalyticsManager.GetEngIDBySiteInfo(siteID, camID);

                if (engID >= 0)
                {
                    vm.ShowPeopleCountingLine(m_selectedSDKInfo.selectedSDKIndex, true);
                }
                else
                {
                    MessageBox.Show(LangTranslator.Translate("The Flow Analysis setting has not been set."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        /// <summary>
        /// Admin rights are required, and the analytics manager must be ready. The method works on
        /// the selected node of the site list tree. A level-2 node is a camera, whose position is
        /// mapped to a camera index. A level-1 node counts only when its site has a single camera,
        /// which is then camera 0. Any other node, or a node from another tree type, does nothing.
        /// </summary>
        private void PeopleCountingSiteSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_databaseUserControlRights.IsAdminGroupUser() == false)
            {
                ShowMessageEx(LangTranslator.Translate("sureSIGHT") + "-" + LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (m_videoAnalyticsManager.GetIsVideoAnalyticsManagerReady() == false)
            {
                MessageBox.Show(LangTranslator.Translate("Flow Analysis system is not ready. Please try again later."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            bool IsSiteHasBeenSetup = false;

            TreeNode selectedTreeNode = liveSiteSelectionTreeViewTreeView.SelectedNode;

            if (selectedTreeNode != null && selectedTreeNode.Tag != null)
            {
                string siteID = m_siteTreeViewManager.GetVideoViewID(selectedTreeNode.Tag);
                SiteTreeViewManager.RootSiteListTreeViewType rootSiteListTreeViewType = m_siteTreeViewManager.GetTreeSiteNodeViewType(selectedTreeNode.Tag);

                int camID = 0;
                if (rootSiteListTreeViewType == SiteTreeViewManager.RootSiteListTreeViewType.SiteList)
                {
                    bool isCameraNodeSelected = false;

                    if (selectedTreeNode.Level == 2)
                    {
                        camID = m_siteTreeViewManager.GetActualCameraIndex(Convert.ToString(siteID), selectedTreeNode.Index);
                        isCameraNodeSelected = true;
                    }
                    else if (selectedTreeNode.Level == 1)
                    {
                        if (m_siteTreeViewManager.IsSingleCamSite(Convert.ToString(siteID)) == true)
                        {
                            camID = 0;
                            isCameraNodeSelected = true;
                        }
                    }

                    if (isCameraNodeSelected == true)
                    {
                        int engID = m_videoAnalyticsManager.GetEngIDBySiteInfo(siteID, camID);

                        if (engID >= 0)
                        {
                            IsSiteHasBeenSetup = true;
                        }

                        // A camera without a configuration is refused when the number of used
                        // channels already equals the licence limit, for example a limit of 4 with
                        // 4 in use. In that case the general setup dialog opens instead.
                        if (IsSiteHasBeenSetup == false && m_maxNumOfPeopleCountingCamAllowed == m_videoAnalyticsManager.GetUsedNumOfChannel())
                        {
                            System.Windows.Forms.MessageBox.Show(LangTranslator.Translate("Your license only allowed to set maximum") + " " + m_maxNumOfPeopleCountingCamAllowed + " " + LangTranslator.Translate("camera(s) to do Flow Analysis."), LangTranslator.Translate("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            toolStripMenuItemVideoAnalytics_Click(this, null);
                        }
                        else
                        {
                            // Only the counting entry is set among the five flags.
                            bool[] userRegisteredInitialItem = new bool[5];
                            userRegisteredInitialItem[SiteSettingItem.kCountingId] = true;

                            // A configured and enabled camera opens the wizard for the existing
                            // setup. A configured but disabled camera opens the general setup
                            // dialog instead. Both cases return here. A camera with no
                            // configuration, or with a null item, falls through to the wizard
                            // below.
                            VideoAnalyticsManager.SiteInfoExItem siteInfoExItem = m_videoAnalyticsManager.GetSiteInfoExItem(engID);
                            if (siteInfoExItem != null)
                            {
                                if (IsSiteHasBeenSetup == true)
                                {
                                    if (siteInfoExItem.SiteInfo.mEnabled == true)
                                    {
                                        DisableAllTopMost();
                                        using (FormVideoAnalysticPeopleCountingWizard formVideoAnalysticPeopleCountingWizard = new FormVideoAnalysticPeopleCountingWizard(m_videoAnalyticsManager, m_siteTreeViewManager, m_ic, IsSiteHasBeenSetup, userRegisteredInitialItem, "Flow Analysis", "Flow Analysis line", SiteSettingItem.kCountingId))
                                        {
                                            // The site, camera and engine IDs are set as
                                            // properties, not passed to the constructor, so they
                                            // must be assigned before ShowDialog.
                                            formVideoAnalysticPeopleCountingWizard.mOnLoadSettingPageBySiteIdCallback += LoadSiteRemoteSettingPageBySiteId;
                                            formVideoAnalysticPeopleCountingWizard.SelectedSiteID = siteID;
                                            formVideoAnalysticPeopleCountingWizard.SelectedCamID = camID;
                                            formVideoAnalysticPeopleCountingWizard.EngID = engID;
                                            formVideoAnalysticPeopleCountingWizard.ShowDialog();
                                        }
                                        EnableAllTopMost();
                                    }
                                    else
                                    {
                                        toolStripMenuItemVideoAnalytics_Click(this, null);
                                    }
                                    return;
                                }
                            }
                            DisableAllTopMost();
                            using (FormVideoAnalysticPeopleCountingWizard formVideoAnalysticPeopleCountingWizard = new FormVideoAnalysticPeopleCountingWizard(m_videoAnalyticsManager, m_siteTreeViewManager, m_ic, IsSiteHasBeenSetup, userRegisteredInitialItem, "Flow Analysis", "Flow Analysis line", SiteSettingItem.kCountingId))
                            {
                                formVideoAnalysticPeopleCountingWizard.mOnLoadSettingPageBySiteIdCallback += LoadSiteRemoteSettingPageBySiteId;
                                formVideoAnalysticPeopleCountingWizard.SelectedSiteID = siteID;
                                formVideoAnalysticPeopleCountingWizard.SelectedCamID = camID;
                                formVideoAnalysticPeopleCountingWizard.EngID = engID;
                                formVideoAnalysticPeopleCountingWizard.ShowDialog();
                            }
                            EnableAllTopMost();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The four live setup items differ only in the item ID they pass to setupAnalytic.
        /// </summary>
        private void toolStripMenuItemLiveSetupPeopleCountingLine_Click(object sender, EventArgs e)
        {
            setupAnalytic(SiteSettingItem.kCountingId);
        }

        private void toolStripMenuItemLiveSetupIntrusion_Click(object sender, EventArgs e)
        {
            setupAnalytic(SiteSettingItem.kIntrusionId);
        }

        private void toolStripMenuItemLiveSetupLoitering_Click(object sender, EventArgs e)
        {
            setupAnalytic(SiteSettingItem.kLoiteringId);
        }

        private void toolStripMenuItemLiveSetupUnattendedObj_Click(object sender, EventArgs e)
        {
            setupAnalytic(SiteSettingItem.kUnattendedObjId);
        }
    }
}
