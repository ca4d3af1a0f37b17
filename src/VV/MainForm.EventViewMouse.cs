/*
 * Handles mouse and drag events from the event-view video manager, plus a debug-command hook and a
 * site-disconnect hook on the same form. Drag enter and leave highlight panels; a double-click
 * either zooms digitally or switches between the current layout and a single 1x1 panel; a
 * right-click builds the event context menu for the clicked panel and shows it. Closing the pop-up
 * event view clears events for sites connected only in the event view, disconnects it and docks
 * the panel back into its tab page. m_tempVideoView, m_draggedSDKInfo and m_selectedSDKInfo are
 * form fields shared with other handlers, and the right-click handler writes the clicked panel
 * into m_selectedSDKInfo before any menu is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using LangTranslationLib;
using static VV.SDKContainer;
using GarraRex.Objects;
using FenriNia;
using VideoQuality = VV.SDKContainer.VideoQuality;


namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        #region Context Menu Items For Event Video View Panel

        #endregion

        #region External Link Event View EventHandler

        /// <summary>
        /// Clears the drag highlight when the cursor leaves a frame; sdkIndex is not used, because
        /// every panel in the current view is reset.
        /// </summary>
        private void m_eventVideoViewManager_OnDragLeaveOnFrameEvent(object sender, int sdkIndex)
        {
            // With no SDK panel being dragged every panel is deselected; during an SDK drag the
            // source panel is skipped so its dragged state is kept.
            if (m_draggedSDKInfo.isDraggingSDK == false)
            {
                VideoViewXml.VideoView currentVideoView = m_eventVideoViewManager.GetCurrentVideoView();
                for (int i = 0; i < currentVideoView.Count; i++)
                {
                    m_eventVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[i].SDKIndex, false);
                }
            }
            else
            {
                VideoViewXml.VideoView currentVideoView = m_eventVideoViewManager.GetCurrentVideoView();
                for (int i = 0; i < currentVideoView.Count; i++)
                {
                    if (currentVideoView.VideoPanels[i].SDKIndex != m_draggedSDKInfo.draggedSDKIndex)
                    {
                        m_eventVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[i].SDKIndex, false);
                    }
                }
            }
        }

        /// <summary>
        /// Highlights the panels a drop would fill. Site-tree messages are honoured only while the
        /// current view has the view1x1 style; SDK drag messages work in any style.
        /// </summary>
        private void m_eventVideoViewManager_OnDragEnterOnFrameEvent(object sender, int sdkIndex, string message)
        {
            if (m_siteTreeViewManager.IsCorrectVMSDragDropMessage(message) == true)
            {
                if (m_eventVideoViewManager.GetCurrentVideoView().Style == VideoViewXml.VideoViewStyles.Style.view1x1)
                {
                    SiteTreeViewManager.SiteNodes draggedSiteNode = m_siteTreeViewManager.GetDraggedSiteNode(message);
                    if (draggedSiteNode != null)
                    {
                        // Counts the cameras under the dragged node; only the Sites case uses this
                        // count to decide how many panels to highlight.
                        int numOfDragged = m_siteTreeViewManager.GetNumOfCameraForSiteNode(Convert.ToString(draggedSiteNode.id));
                        VideoViewXml.VideoView currentVideoView = m_eventVideoViewManager.GetCurrentVideoView();
                        switch (draggedSiteNode.siteNodeTypes)
                        {
                            // A single camera highlights just the panel under the cursor.
                            case SiteTreeViewManager.SiteNodeTypes.Cameras:
                                for (int i = 0; i < currentVideoView.Count; i++)
                                {
                                    if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                                    {
                                        m_eventVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[i].SDKIndex, true);
                                        break;
                                    }
                                }
                                break;

                            // A site highlights numOfDragged consecutive panels starting at the
                            // hovered one, clipped to the panel list: with the hovered panel at
                            // position 2 of 4 and 3 cameras, positions 2 and 3 are selected and 4
                            // is skipped.
                            case SiteTreeViewManager.SiteNodeTypes.Sites:
                                for (int i = 0; i < currentVideoView.Count; i++)
                                {
                                    if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                                    {
                                        for (int j = 0; j < numOfDragged; j++)
                                        {
                                            if (j + i < currentVideoView.VideoPanels.Count)
                                            {
                                                m_eventVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[j + i].SDKIndex, true);
                                            }
                                        }
                                        break;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            else if (IsCorrectSDKDragDropMessage(message) == true)
            {
                VideoViewXml.VideoView currentVideoView = m_eventVideoViewManager.GetCurrentVideoView();
                for (int i = 0; i < currentVideoView.Count; i++)
                {
                    if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                    {
                        // The panel the drag started from is marked as dragged rather than
                        // selected, so source and target look different.
                        if (m_draggedSDKInfo.isDraggingSDK == true && m_draggedSDKInfo.draggedSDKIndex == sdkIndex)
                        {
                            m_eventVideoViewManager.SetFrameDragged(currentVideoView.VideoPanels[i].SDKIndex, true);
                        }
                        else
                        {
                            m_eventVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[i].SDKIndex, true);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// If digital PTZ is on for the panel, the double-click zooms at the clicked point;
        /// otherwise it toggles between the current multi-panel layout and a 1x1 view of this
        /// panel.
        /// </summary>
        private void m_eventVideoViewManager_OnMouseLeftDoubleClickEvent(object sender, short x, short y, int sdkIndex)
        {
            if (((VideoViewManager)sender).GetIsEnabledDigitalPTZ(sdkIndex) == true)
            {
                // The four outputs start at zero because C# requires ref arguments to be assigned
                // before the call; the conversion fills them from the clicked camera pixel.
                double videoWidth, videoHeight, screenX, screenY;
                videoWidth = 0;
                videoHeight = 0;
                screenX = 0;
                screenY = 0;
                m_eventConnectionManager.ConvertCamPixelIntoRatio(sdkIndex, x, y, ref videoWidth, ref videoHeight, ref screenX, ref screenY);
                DigitalZoomNext(sureSIGHTWindowType.Event, sdkIndex, screenX, screenY,
                    videoWidth, videoHeight, true, true);
            }
            else
            {
                VideoViewXml.VideoView videoView = m_eventVideoViewManager.GetCurrentVideoView();
                if (videoView.Style != VideoViewXml.VideoViewStyles.Style.view1x1)
                {
                    // The current layout is saved as the base first, because the 1x1 branch below
                    // restores from GetBaseVideoView on the next double-click.
                    m_eventVideoViewManager.SetBaseVideoView(videoView);
                    // Builds a fresh 1x1 layout holding only the clicked SDK; its site ID and
                    // camera index are filled in from the SDK before drawing.
                    m_tempVideoView = VideoViewXml.VideoViewCollections.GetVideoView(VideoViewXml.VideoViewStyles.Style.view1x1);
                    m_tempVideoView.VideoPanels[0].SDKIndex = sdkIndex;
                    m_eventVideoViewManager.DrawVideoView(
                        m_eventConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView)
                        );
                }
                else
                {
                    // Already in 1x1, so the saved base layout is redrawn with its site and camera
                    // values refreshed from the SDKs.
                    m_eventVideoViewManager.DrawVideoView(
                        m_eventConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(
                        m_eventVideoViewManager.GetBaseVideoView())
                        );
                }
            }
        }

        /// <summary>
        /// Clears events for sites connected in the event view but not also connected in the live
        /// or dialback view. The first pass collects, as integers, the event site IDs found in live
        /// or dialback; the second clears every event site ID missing from that list. Example:
        /// event {"1","2","3"}, live {"2"}, dialback {"3"} keeps {2,3} and clears "1".
        /// </summary>
        private void ClearSiteEventOnlyInEventView()
        {
            List<string> liveSiteIDList = m_liveConnectionManager.GetAllConnectedSitesID();
            List<string> eventSiteIDList = m_eventConnectionManager.GetAllConnectedSitesID();
            List<string> dialbackSiteIDList = m_dialbackConnectionManager.GetAllConnectedSitesID();

            // Despite its name, this list holds event site IDs found in the live list as well as
            // the dialback list.
            List<int> siteIDInDialbackList = new List<int>();

            for (int i = 0; i < eventSiteIDList.Count; i++)
            {
                bool foundInLive = false;
                for (int j = 0; j < liveSiteIDList.Count; j++)
                {
                    // IDs are compared as integers, so "07" and "7" match; the Contains test keeps
                    // a repeated event ID from being added twice.
                    if ((Convert.ToInt32(liveSiteIDList[j]) == Convert.ToInt32(eventSiteIDList[i])) == true  &&
                        !siteIDInDialbackList.Contains(Convert.ToInt32(eventSiteIDList[i])))
                    {
                        siteIDInDialbackList.Add(Convert.ToInt32(eventSiteIDList[i]));
                        foundInLive = true;
                        break;
                    }
                }

                // The dialback list is searched only when the live list had no match, since one
                // match is enough to keep the site's events.
                if (foundInLive == false)
                {
                    for (int j = 0; j < dialbackSiteIDList.Count; j++)
                    {
                        if ((Convert.ToInt32(dialbackSiteIDList[j]) == Convert.ToInt32(eventSiteIDList[i])) == true  &&
                            !siteIDInDialbackList.Contains(Convert.ToInt32(eventSiteIDList[i])))
                        {
                            siteIDInDialbackList.Add(Convert.ToInt32(eventSiteIDList[i]));
                            break;
                        }
                    }
                }
            }

            // Every event site ID is checked, repeats included, and each one not kept is passed to
            // ClearEvent as its original string.
            for (int i = 0; i < eventSiteIDList.Count; i++)
            {
                bool found = false;
                for (int j = 0; j < siteIDInDialbackList.Count; j++)
                {
                    if (siteIDInDialbackList[j] == Convert.ToInt32(eventSiteIDList[i]))
                    {
                        found = true;
                        break;
                    }
                }

                if (found == false)
                {
                    m_globalConnectionManager.ClearEvent(eventSiteIDList[i]);
                }
            }
        }

        /// <summary>
        /// Mirrors ClearSiteEventOnlyInEventView for the live view: live site IDs not also
        /// connected in the event or dialback view have their events cleared.
        /// </summary>
        private void ClearSiteEventOnlyInLiveView()
        {
            List<string> liveSiteIDList = m_liveConnectionManager.GetAllConnectedSitesID();
            List<string> eventSiteIDList = m_eventConnectionManager.GetAllConnectedSitesID();
            List<string> dialbackSiteIDList = m_dialbackConnectionManager.GetAllConnectedSitesID();

            List<int> siteIDInDialbackList = new List<int>();

            for (int i = 0; i < liveSiteIDList.Count; i++)
            {
                bool foundInEvent = false;
                for (int j = 0; j < eventSiteIDList.Count; j++)
                {
                    if ((Convert.ToInt32(eventSiteIDList[j]) == Convert.ToInt32(liveSiteIDList[i])) == true  &&
                        !siteIDInDialbackList.Contains(Convert.ToInt32(liveSiteIDList[i])))
                    {
                        siteIDInDialbackList.Add(Convert.ToInt32(liveSiteIDList[i]));
                        foundInEvent = true;
                        break;
                    }
                }

                if (foundInEvent == false)
                {
                    for (int j = 0; j < dialbackSiteIDList.Count; j++)
                    {
                        // Empty IDs are skipped before conversion here because Convert.ToInt32
                        // throws FormatException on an empty string; the event-list comparison
                        // above has no such guard.
                        if (dialbackSiteIDList[j] != "" && liveSiteIDList[i] != "" && (Convert.ToInt32(dialbackSiteIDList[j]) == Convert.ToInt32(liveSiteIDList[i])) == true  &&
                            !siteIDInDialbackList.Contains(Convert.ToInt32(liveSiteIDList[i])))
                        {
                            siteIDInDialbackList.Add(Convert.ToInt32(liveSiteIDList[i]));
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < liveSiteIDList.Count; i++)
            {
                bool found = false;
                for (int j = 0; j < siteIDInDialbackList.Count; j++)
                {
                    if (siteIDInDialbackList[j] == Convert.ToInt32(liveSiteIDList[i]))
                    {
                        found = true;
                        break;
                    }
                }

                if (found == false)
                {
                    m_globalConnectionManager.ClearEvent(liveSiteIDList[i]);
                }
            }
        }

        /// <summary>
        /// Runs when the pop-up event view closes: the event-only site events are cleared first,
        /// because that step reads the event manager's connected sites and DisconnectAll comes
        /// after it.
        /// </summary>
        private void m_eventVideoViewManager_OnPopUpFormExCloseEvent(Panel panel)
        {
            ClearSiteEventOnlyInEventView();
            m_eventConnectionManager.DisconnectAll();

            m_eventVideoViewManager.SetBufferedPanelVisible(false);
            // Re-docks the panel into the event tab page; BringToFront puts it at the top of the
            // z-order over the tab's other controls.
            eventViewVideoTabPage.Controls.Add(panel);
            panel.BringToFront();

            Refresh();
            Visible = true;
        }

		/// <summary>
		/// True if the site reports any of the POS data feature codes (16, 12, 8, 4 or search); the
		/// || chain stops at the first supported code.
		/// </summary>
		private bool GetIsSupportPOSData(string siteID)
		{
			if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPOSData16)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPOSData12)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPOSData8)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPOSData4)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPosDataSearch)) == true)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// True if the site reports any of the four access-control data feature codes.
		/// </summary>
		private bool GetIsSupportPOSAccessCtrlData(string siteID)
		{
			if(m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportAccessCtrlData16)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportAccessCtrlData12)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportAccessCtrlData8)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportAccessCtrlData4)) == true)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// True if the site reports a video-comment feature code or appears in
		/// m_supportVideoCommentSiteList, whose entries are compared as integers.
		/// </summary>
		private bool GetIsSupportVideoCommentData(string siteID)
		{
			if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentDataMax)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentData16)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentData12)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentData8)) == true  ||
				m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentData4)) == true)
			{
				return true;
			}
			else
			{
				for (int i = 0; i < m_supportVideoCommentSiteList.Count; i++)
				{
					if (Convert.ToInt32(m_supportVideoCommentSiteList[i]) == Convert.ToInt32(siteID))
					{
						return true;
					}
				}
				return false;
			}
		}
        /// <summary>
        /// Builds the event context menu for the panel showing sdkIndex and shows it at the mouse.
        /// Only a panel with a site and a connected SDK gets the full menu and breaks out early; a
        /// connecting panel or an empty panel falls through to the reset block below. If no panel
        /// matches sdkIndex, no per-panel item changes and only the display-mode and PTZ items are
        /// updated before showing.
        /// </summary>
        private void m_eventVideoViewManager_OnMouseRightClickEvent(object sender, short x, short y, int sdkIndex)
        {
            // Keeps the click position in the coordinates the video manager reported, for use
            // after the menu closes.
            m_last_sdk_right_click_pos = new System.Drawing.Point(x, y);

            // Overwrites the shared m_tempVideoView with the current layout; the double-click
            // handler also writes this field.
            m_tempVideoView = m_eventVideoViewManager.GetCurrentVideoView();
            bool isAllowPTZ = m_databaseUserControlRights.IsAllowPTZ();

            string siteID = "";
            for (int i = 0; i < m_tempVideoView.Count; i++)
            {
                if (m_tempVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                {
                    if (m_tempVideoView.VideoPanels[i].SiteID != "" &&
                        m_eventConnectionManager.GetIsSDKConnected(sdkIndex) == true)
                    {
                        // The selected SDK index is recorded only when the panel has a site and is
                        // connected or connecting.
                        m_selectedSDKInfo.selectedSDKIndex = sdkIndex;

                        siteID = m_tempVideoView.VideoPanels[i].SiteID;
                        int camID = m_tempVideoView.VideoPanels[i].CamIndex;

                        //Remove Menu Translation
                        eventRemoveCamToolStripMenuItem.Text = LangTranslator.Translate("Remove cam");
                        eventRemoveCamToolStripMenuItem.Visible = true;

                        eventRemoveAllCamOfSiteToolStripMenuItem.Text = LangTranslator.Translate("Remove site");
                        eventRemoveAllCamOfSiteToolStripMenuItem.Visible = true;

                        //Event View Video -> PTZ Context Menu
                        eventPTZEnableToolStripMenuItem.Visible = false;
                        
                        GarraRex.Objects.SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);

                        //Check Video Analytics
                        bool isEnabledCounting = false;
                        bool isEnabledIntrusion = false;
                        bool isEnabledLoitering = false;
                        bool isEnabledUnattended = false;

                        // The camera ID is read through the event view manager, which owns the SDK
                        // index.
                        int engID = m_videoAnalyticsManager.GetEngIDBySiteInfo(siteID, m_eventVideoViewManager.GetCamIDFromSDKIndex(sdkIndex));

                        // A negative engine ID means no analytics engine for this camera, so all
                        // four analytics flags stay false and their setup items are hidden.
                        if (engID >= 0)
                        {
                            com.garrarex.AnalyticMod.SiteInfoItem siteInfoItem =
                                m_videoAnalyticsManager.GetSiteInfoItemByEngID(engID);

                            isEnabledCounting = siteInfoItem.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kCountingId];
                            isEnabledIntrusion = siteInfoItem.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kIntrusionId];
                            isEnabledLoitering = siteInfoItem.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kLoiteringId];
                            isEnabledUnattended = siteInfoItem.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kUnattendedObjId];
                        }

                        toolStripMenuItemLiveShowPeopleCountingLine.Visible = false;
                        toolStripMenuItemLiveSetupPeopleCountingLine.Visible = isEnabledCounting;
                        toolStripMenuItemLiveSetupIntrusion.Visible = isEnabledIntrusion;
                        toolStripMenuItemLiveSetupLoitering.Visible = isEnabledLoitering;
                        toolStripMenuItemLiveSetupUnattended.Visible = isEnabledUnattended;

                        // Both branches hide the digital PTZ items; non-GarraRex sites also
                        // disable video settings and hide on-screen history, search, auto-pan,
                        // patrol recall and the additional item.
                        if (siteObj.siteType == SiteType.GarraRex)
                        {
                            digitalEventPTZRestoreToolStripMenuItem.Visible = false;
                            digitalEventPTZZoomInToolStripMenuItem.Visible = false;
                        }
                        else
                        {
                            digitalEventPTZRestoreToolStripMenuItem.Visible = false;
                            digitalEventPTZZoomInToolStripMenuItem.Visible = false;
							eventVideoSettingsToolStripMenuItem.Enabled = false;
							showEventOnScreenHistoryToolStripMenuItem.Visible = false;
                            searchEventDataToolStripMenuItem.Visible = false;
                            ptzAutoPanToolStripMenuItem.Visible = false;
                            ptzRecallPatrolToolStripMenuItem.Visible = false;
                            additionalToolStripMenuItem.Visible = false;
                        }

                        viewEventSiteDetailMenuToolStripMenuItem.Visible = true;
                        // Playback and backup are shown only for GarraRexSite sites, and only when
                        // the database right and the site's group right both allow them.
                        eventPlaybackToolStripMenuItem.Visible = (m_siteTreeViewManager.GetSiteTypeBySiteID(siteID) == SiteType.GarraRex) ?
                            (m_databaseUserControlRights.IsAllowPlaybackAndLog() ? (m_siteUserControlRights.GetGroupRight(siteID, GroupRights.Playback)) : (false)) : (false);

						// Serverless sites also need the site's SystemSetting group right; other
						// site types need only the database settings right.
						if (siteObj.siteType == SiteType.GarraRexServerless)
						{
							eventSiteSettingMenuToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowSettings() ? (m_siteUserControlRights.GetGroupRight(siteID, GroupRights.SystemSetting)) : (false);
						}
						else
						{
							eventSiteSettingMenuToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowSettings() ? true : false;
						}

                        eventBackupToolStripMenuItem.Visible = (m_siteTreeViewManager.GetSiteTypeBySiteID(siteID) == SiteType.GarraRex) ?
                            (m_databaseUserControlRights.IsAllowBackup() ? (m_siteUserControlRights.GetGroupRight(siteID, GroupRights.VideoBackup)) : (false)) : (false);

						// The separator shows if any data feature is supported or if playback or
						// backup rights allow; unlike the playback and backup items it does not
						// check the site type.
						eventPlaybackToolStripSeparator.Visible = GetIsSupportPOSData(siteID) ||
							GetIsSupportPOSAccessCtrlData(siteID) ||
							GetIsSupportVideoCommentData(siteID) ||
							(m_databaseUserControlRights.IsAllowPlaybackAndLog() ?
							(m_siteUserControlRights.GetGroupRight(siteID, GroupRights.Playback)) : (false)) ||
							(m_databaseUserControlRights.IsAllowBackup() ?
							(m_siteUserControlRights.GetGroupRight(siteID, GroupRights.VideoBackup)) : (false));

						eventSuspensionSettingsSpotToolStripMenuItem.Visible = false;

                        //Event Video Quality
                        VideoQuality videoQuality = m_siteVideoQualityManager.GetVideoQuality(siteID);
                        // Items are ordered so each array index equals the integer value of
                        // VideoQuality: a quality of 2 checks the Medium item, and a value outside
                        // 0..4 leaves none checked.
                        ToolStripMenuItem[] siteVideoQualityItems = new ToolStripMenuItem[]
                        {   
                            siteEventVideoQualityLowToolStripMenuItem,
                            siteEventVideoQualityFairToolStripMenuItem,
                            siteEventVideoQualityMediumToolStripMenuItem,
                            siteEventVideoQualityGoodToolStripMenuItem,
                            siteEventVideoQualityExcellentToolStripMenuItem
                        };
                        for (int j = 0; j < siteVideoQualityItems.Length; j++)
                        {
                            if (j == (int)videoQuality)
                            {
                                siteVideoQualityItems[j].Checked = true;
                            }
                            else
                            {
                                siteVideoQualityItems[j].Checked = false;
                            }
                        }
                        siteEventVideoQualityToolStripMenuItem.Visible = true;

						//Site Matrix
						if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
						{
							if (m_databaseUserControlRights.IsAllowSiteMatrix() == true)
							{
								if (m_siteMatrixForm != null  &&  m_siteMatrixForm.Visible == true)
								{
									VideoViewXml.VideoView videoView = m_eventVideoViewManager.GetCurrentVideoView();
									int count = 0;
									for (int j = 0; j < videoView.Count; j++)
									{
										if (videoView.VideoPanels[j].SiteID != "")
										{
											count++;
										}
									}

									showEventInSiteMatrixToolStripMenuItem.Visible = count > 0;
								}
								else
								{
									showEventInSiteMatrixToolStripMenuItem.Visible = false;
								}
							}
							else
							{
								showEventInSiteMatrixToolStripMenuItem.Visible = false;
							}
						}
						else
						{
							showEventInSiteMatrixToolStripMenuItem.Visible = false;
						}

						//Event Recording Status
						recordingStatusInEventToolStripMenuItem.Visible = false;

						break;
                    }
                    else if (m_tempVideoView.VideoPanels[i].SiteID != "" &&
                             m_eventConnectionManager.GetIsASiteConnecting(m_tempVideoView.VideoPanels[i].SiteID) == true)
                    {
                        m_selectedSDKInfo.selectedSDKIndex = sdkIndex;

                        siteID = m_tempVideoView.VideoPanels[i].SiteID;
                        int camID = m_tempVideoView.VideoPanels[i].CamIndex;

                        //Remove Menu Translation
                        eventRemoveCamToolStripMenuItem.Text = LangTranslator.Translate("Remove cam");
                        eventRemoveCamToolStripMenuItem.Visible = true;

                        eventRemoveAllCamOfSiteToolStripMenuItem.Text = LangTranslator.Translate("Remove site");
                        eventRemoveAllCamOfSiteToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        eventRemoveCamToolStripMenuItem.Visible = false;
                        eventRemoveAllCamOfSiteToolStripMenuItem.Visible = false;
                    }

                    // Reached only by the connecting and empty cases, which both end with the
                    // remove items and the other site items hidden.
                    eventRemoveCamToolStripMenuItem.Visible = false;
                    eventRemoveAllCamOfSiteToolStripMenuItem.Visible = false;
                    digitalEventPTZRestoreToolStripMenuItem.Visible = false;
                    digitalEventPTZZoomInToolStripMenuItem.Visible = false;
                    showEventOnScreenHistoryToolStripMenuItem.Visible = false;
                    searchEventDataToolStripMenuItem.Visible = false;
                    viewEventSiteDetailMenuToolStripMenuItem.Visible = false;
					eventVideoSettingsToolStripMenuItem.Enabled = false;
					eventPlaybackToolStripMenuItem.Visible = false;
                    eventSiteSettingMenuToolStripMenuItem.Visible = false;
                    eventBackupToolStripMenuItem.Visible = false;
                    eventPlaybackToolStripSeparator.Visible = false;

                    //Event Video PTZ
                    eventPTZEnableToolStripMenuItem.Checked = false;

                    //Event Video Quality
                    siteEventVideoQualityToolStripMenuItem.Visible = false;

					//Site Matrix
					showEventInSiteMatrixToolStripMenuItem.Visible = false;

					//Event Recording Status
					recordingStatusInEventToolStripMenuItem.Visible = false;

					//Event Suspension Setting
					eventSuspensionSettingsLiveToolStripMenuItem.Visible = false;

                    toolStripMenuItemEventShowPeopleCountingLine.Visible = false;

                    // Only the first panel matching sdkIndex is processed.
                    break;
                }
            }

            // Floating shows only the pop-up item, FullScreen shows only the full-screen item, and
            // any other status shows both.
            if (m_eventVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.Floating)
            {
                showEventViewInFullScreenToolStripMenuItem.Visible = false;
                showEventViewInPopUpToolStripMenuItem.Visible = true;
            }
            else if (m_eventVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen)
            {
                showEventViewInFullScreenToolStripMenuItem.Visible = true;
                showEventViewInPopUpToolStripMenuItem.Visible = false;
            }
            else
            {
                showEventViewInFullScreenToolStripMenuItem.Visible = true;
                showEventViewInPopUpToolStripMenuItem.Visible = true;
            }

            // Both modes hide the digital PTZ items; only GDI display also enables the live PTZ
            // item according to the user's PTZ right.
            if (m_currentVideoMode == VideoMode.GDI_Display)
            {
                digitalPTZRestoreToolStripMenuItem.Visible = false;
                digitalPTZZoomInToolStripMenuItem.Visible = false;
				livePTZEnableToolStripMenuItem.Enabled = isAllowPTZ;
            }
            else
            {
                digitalPTZRestoreToolStripMenuItem.Visible = false;
                digitalPTZZoomInToolStripMenuItem.Visible = false;
            }

            // Marks the selection as an event SDK, then chooses the PTZ menu when event PTZ is
            // checked and the normal event menu otherwise.
            m_selectedSDKInfo.selectedSDKType = SDKType.Event;
            if (eventPTZEnableToolStripMenuItem.Checked == false)
            {
                eventVideoViewPanelContextMenuStrip.Show(Control.MousePosition);
            }
            else
            {
                // The PTZ menu carries the SDK index in its Tag and reflects whether auto-pan is
                // already running on that SDK.
                ptzAutoPanToolStripMenuItem.Checked = m_eventConnectionManager.GetIsPTZAutoPanStarted(sdkIndex);
                ptzContextMenuStrip.Tag = sdkIndex;

                ptzContextMenuStrip.Show(Control.MousePosition);
            }
        }

        #endregion

        /// <summary>
        /// Runs a debug action chosen by index 0 to 5; any other index does nothing.
        /// </summary>
        private void m_asyncLogWriterForm_OnCustomDebugFunctionEvent(object sender, int functionIndex)
        {
            switch (functionIndex)
            {
                case 0:
                    m_liveConnectionManager.PrintDebugInformation();
                    break;

                case 1:
                    m_eventConnectionManager.PrintDebugInformation();
                    break;

                case 2:
                    m_dialbackConnectionManager.PrintDebugInformation();
                    // Dialback prints both its instance state and the form-level state, then logs
                    // whether dialback is enabled.
                    DialbackConnectionManager.PrintDebugInformation(this);
                    MelveTix.AsyncLogWriter.logMessage(this, "m_isDialbackEnabled=" + m_isDialbackEnabled);
                    break;

                case 3:
                    // Flips the shared flag and pushes the same value to all three connection
                    // managers so their SDK overlays stay in step.
                    m_showConnectionStatusInSDK = !m_showConnectionStatusInSDK;
                    m_liveConnectionManager.ShowConnectionStatusInSDK(m_showConnectionStatusInSDK);
                    m_eventConnectionManager.ShowConnectionStatusInSDK(m_showConnectionStatusInSDK);
                    m_dialbackConnectionManager.ShowConnectionStatusInSDK(m_showConnectionStatusInSDK);
                    break;

                case 4:
                    m_liveConnectionManager.ResetConnectionStatusInSDK();
                    m_eventConnectionManager.ResetConnectionStatusInSDK();
                    m_dialbackConnectionManager.ResetConnectionStatusInSDK();
                    break;

                case 5:
					// Toggles the extra-debug flag on m_quariRoForm.
					m_quariRoForm.ShowMoreDebug = !m_quariRoForm.ShowMoreDebug;
                    break;
            }
        }

        /// <summary>
        /// On a site disconnect the GUI is updated for that site first, then the throughput figures
        /// are refreshed.
        /// </summary>
        private void m_connectionStatusManager_OnSiteDisconnectedEvent(object sender, string siteID)
        {
            ChangeGUIWhenGlobalSiteIsDisconnected(siteID);
            UpdateTempThroughput();
        }

    }
}
