/*
 * Starts playback from command-line arguments and handles menu and toolbar clicks for video
 * quality, the site matrix window, database import and export, playback layouts, the about, help
 * and survey dialogs, PTZ icon settings, the site and profile trees, and reference pictures.
 * Remote playback matches the given address against the site list or, failing that, the NXR list.
 * It then builds a camera selection, starts playback through m_playbackViewManager and switches to
 * the playback view. The database, about, survey, patrol schedule and site-adding dialogs are
 * opened between DisableAllTopMost and EnableAllTopMost. Reference picture requests store site,
 * camera and type in the m_requesting fields before GetReferencePicture runs, and
 * m_ic_OnCameraObjLogReceivedEvent handles one reply and then unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GarraRex.Objects;
using IC;
using static VV.SDKContainer;
using VideoViewXml;
using CommonClass;
using ExpandablePanel;
using EventStatusCtrl;
using QuariRo;
using WelroNo;
using LangTranslationLib;
using VV.PatrolScheduler;
using PTZCtrl;
using Survey;
using RenroVex;
using MelveTix;
using VideoQuality = VV.SDKContainer.VideoQuality;

namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        /// <summary>
        /// Handle the retrieve playback of requests from remote machine via program arguments
        /// </summary>
        /// <param name="args">Retrieve playback parameters</param>
        private void HandleRemotePlaybackCommand(string[] args)
        {
            // Expects three arguments: the GarraRex address, a start time and a camera selection,
            // where the selection is either "all" or camera numbers separated by spaces. Every
            // failure shows an auto-hiding warning for 5 seconds and returns, so the caller gets
            // no error code.
            try
            {
                // GarraRex IP;start time;specify cam
                if (args.Length == 3)
                {
                    // retrieveSiteID and retrieveSDKID hold the match from the site list or the
                    // NXR list, and isRequestRetrieveFromSDK records which list matched; that flag
                    // picks the playback call at the end.
                    string retrieveSiteID = "";
                    string retrieveSDKID = "";
                    bool isRequestRetrieveFromSDK = false;
                    // Holds one flag per camera slot, all false at first; slot i stands for camera
                    // number i + 1 in the argument.
                    bool[] retrieveCamSelection = new bool[Global.MAX_NUM_OF_CAMERA];
                    int selectedIndex = 0;
                    DateTime startDateTime = DateTime.Now;

                    string garraRexIP = args[0];
                    string startTime = args[1];
                    string specifyCam = args[2];
                    // Spaces are stripped from the address before matching, so "host : 1024" and
                    // "host:1024" compare the same.
                    string requestIP = garraRexIP.Replace(" ", "");

                    string strTime = startTime;
                    try
                    {
                        // The layout is fixed by position: hour at 0-1, minute at 3-4, second at
                        // 6-7, day at 9-10, month at 12-13 and a four-digit year at 15-18. The
                        // characters at 2, 5, 8, 11 and 14 are skipped and may be any separator,
                        // as in "HH:mm:ss dd/MM/yyyy". A shorter string or non-digits throw into
                        // the catch below, and so does an impossible value such as month 13 from
                        // the DateTime constructor.
                        int hour = Int32.Parse(strTime.Substring(0, 2));
                        int minute = Int32.Parse(strTime.Substring(3, 2));
                        int second = Int32.Parse(strTime.Substring(6, 2));
                        int day = Int32.Parse(strTime.Substring(9, 2));
                        int month = Int32.Parse(strTime.Substring(12, 2));
                        int year = Int32.Parse(strTime.Substring(15, 4));
                        startDateTime = new DateTime(year, month, day, hour, minute, second);
                    }
                    catch
                    {
                        AutoHideMessageBox message = new AutoHideMessageBox(	Location, Size,
                                            LangTranslator.Translate("Warning"),
                                            LangTranslator.Translate("Remote control error: Invalid datetime format."), 5, false);
                        message.Show();
                        message.BringToFront();
                        return;
                    }

                    // Port 1024 is dropped, so "host:1024" matches a site stored as plain "host";
                    // any other port stays, so "host:8000" must match exactly. The port is the
                    // text after the first colon, and if it is not numeric Convert.ToInt32 throws
                    // and the outer catch reports it.
                    if (requestIP.IndexOf(":") >= 0)
                    {
                        int tempPort = System.Convert.ToInt32(requestIP.Substring(requestIP.IndexOf(":") + 1, requestIP.Length - requestIP.IndexOf(":") - 1));
                        if (tempPort == 1024)
                        {
                            requestIP = requestIP.Replace(":1024", "");
                        }
                    }

                    // Each site's Phone field is compared as its address, after the same ":1024"
                    // removal as the request; the first match ends the search.
                    SiteObj[] sites = m_siteTreeViewManager.GetSiteObjs();
                    bool isSiteIDFound = false;
                    for (int i = 0; i < sites.Length; i++)
                    {
                        string currentPhoneNO = sites[i].Phone;

                        if (currentPhoneNO.IndexOf(":") >= 0)
                        {
                            int tempPort = System.Convert.ToInt32(currentPhoneNO.Substring(currentPhoneNO.IndexOf(":") + 1, currentPhoneNO.Length - currentPhoneNO.IndexOf(":") - 1));
                            if (tempPort == 1024)
                            {
                                currentPhoneNO = currentPhoneNO.Replace(":1024", "");
                            }
                        }

                        if (currentPhoneNO == requestIP)
                        {
                            retrieveSiteID = sites[i].SiteID;
                            isRequestRetrieveFromSDK = false;
                            isSiteIDFound = true;
                            break;
                        }
                    }

                    // When no site matches, the address is tried against the SDK recorders. The
                    // comparison uses the raw "IP:port" form of the request as given, before any
                    // ":1024" normalisation.
                    if (!isSiteIDFound)
                    {
                        // the ID may be from the ID in one SDK
                        NXR[] nxrs = m_siteTreeViewManager.GetNXRObject();
                        isSiteIDFound = false;
                        if (nxrs != null)
                        {
                            for (int i = 0; i < nxrs.Length; i++)
                            {
                                // The NXR side is rebuilt as IP + ":" + port, so a request meant
                                // for an NXR only matches when it carries the port, even when that
                                // port is 1024.
                                if ((nxrs[i].IP + ":" + nxrs[i].port) == garraRexIP.Replace(" ", ""))
                                {
                                    retrieveSDKID = nxrs[i].ID;
                                    isRequestRetrieveFromSDK = true;
                                    isSiteIDFound = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (!isSiteIDFound)
                    {
                        AutoHideMessageBox message = new AutoHideMessageBox(	Location, Size,
                                            LangTranslator.Translate("Warning"),
                                            LangTranslator.Translate("Remote control error: Cannot find the site."), 5, false);
                        message.Show();
                        message.BringToFront();
                        return;
                    }

                    // Select cam for retrieve of periodic playback
                    if (specifyCam == "all")
                    {
                        // "all" is refused on the NXR path because
                        // StartPlaybackByDateTimeAndSpecifiedCam below takes a single camera
                        // index, not a selection array.
                        if (isRequestRetrieveFromSDK)
                        {
                            AutoHideMessageBox message = new AutoHideMessageBox(	Location, Size,
                                            LangTranslator.Translate("Warning"),
                                            LangTranslator.Translate("Remote control error: You have to specify the cam to play in sureREC."), 5, false);
                            message.Show();
                            message.BringToFront();
                            return;
                        }
                        for (int i = 0; i < retrieveCamSelection.Length; i++)
                        {
                            retrieveCamSelection[i] = true;
                        }
                    }
                    else
                    {
                        // Camera numbers are 1-based: "1 3" sets slots 0 and 2. Two spaces in a
                        // row give an empty entry, and that entry or any non-numeric one makes
                        // Convert.ToInt32 throw into the outer catch.
                        string[] camselection = specifyCam.Split(' ');
                        if (camselection.Length <= 0)
                        {
                            AutoHideMessageBox message = new AutoHideMessageBox(	Location, Size,
                                            LangTranslator.Translate("Warning"),
                                            LangTranslator.Translate("Remote control error: Invalid cameras selection."), 5, false);
                            message.Show();
                            message.BringToFront();
                            return;
                        }

                        // Select camera for normal playback
                        if (!isRequestRetrieveFromSDK)
                        {
                            // Numbers outside 1..MAX_NUM_OF_CAMERA match no slot and are dropped
                            // silently; a repeated number only sets the same slot again.
                            for (int i = 0; i < retrieveCamSelection.Length; i++)
                            {
                                for (int j = 0; j < camselection.Length; j++)
                                {
                                    if (i == System.Convert.ToInt32(camselection[j]) - 1)
                                    {
                                        retrieveCamSelection[i] = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Only the first number is used here. It is passed as given, without
                            // subtracting one, and any further numbers are ignored.
                            selectedIndex = System.Convert.ToInt32(camselection[0]);
                        }
                    }

                    // Select cam for retrieve of periodic playback or normal playback
                    if (!isRequestRetrieveFromSDK)
                    {
                        // Playback is started first, and the camera selection is applied to it
                        // afterwards.
                        m_playbackViewManager.StartPlaybackByDateTime(retrieveSiteID, startDateTime, false);
                        m_playbackViewManager.SetPosSelectedCamList(retrieveCamSelection);
                    }
                    else
                    {
                        m_playbackViewManager.StartPlaybackByDateTimeAndSpecifiedCam(retrieveSDKID, selectedIndex, startDateTime, true);
                    }

                    // Change to playback mode
                    liveViewToolStripButton_Click(playbackViewToolStripButton, null);
                }
                else
                {
                    // Any argument count other than three is rejected here, and playback is not
                    // touched.
                    AutoHideMessageBox message = new AutoHideMessageBox(	Location, Size,
                                            LangTranslator.Translate("Warning"),
                                            LangTranslator.Translate("Remote control error: Number of arguments is not correct."), 5, false);
                    message.Show();
                    message.BringToFront();
                }
            }
            catch (Exception ex)
            {
                // Errors from port or camera-number parsing, or from the playback managers, end up
                // here with their message appended to the warning.
                AutoHideMessageBox message = new AutoHideMessageBox(	Location, Size,
                                            LangTranslator.Translate("Warning"),
                                            LangTranslator.Translate("Remote control error: ") + ex.Message, 5, false);
                message.Show();
                message.BringToFront();
            }
        }

        /// <summary>
        /// This one handler serves all five global quality items. The clicked item's position in
        /// toolstrips is cast to VideoQuality: clicking Medium gives i = 2 and (VideoQuality)2, so
        /// the array order has to follow the enum's numbering.
        /// </summary>
        private void videoQualityExcellentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem[] toolstrips = 
            {
                videoQualityLowToolStripMenuItem, videoQualityFairToolStripMenuItem, videoQualityMediumToolStripMenuItem, videoQualityGoodToolStripMenuItem, videoQualityExcellentToolStripMenuItem
            };

            for (int i = 0; i < toolstrips.Length; ++i)
            {
                // The cast throws if the sender is not a ToolStripMenuItem. Every item other than
                // the sender is unchecked, so the five items act like radio buttons.
                if ((ToolStripMenuItem)sender == toolstrips[i])
                {
                    //log the video quality change
                    if (toolstrips[i] == videoQualityLowToolStripMenuItem)
                    {
                        m_ic.LogUserOperation(UserOperation.UpdateVideoQuality, LangTranslator.Translate("Low"));
                    }
                    else if (toolstrips[i] == videoQualityFairToolStripMenuItem)
                    {
                        m_ic.LogUserOperation(UserOperation.UpdateVideoQuality, LangTranslator.Translate("Fair"));
                    }
                    else if (toolstrips[i] == videoQualityMediumToolStripMenuItem)
                    {
                        m_ic.LogUserOperation(UserOperation.UpdateVideoQuality, LangTranslator.Translate("Medium"));
                    }
                    else if (toolstrips[i] == videoQualityGoodToolStripMenuItem)
                    {
                        m_ic.LogUserOperation(UserOperation.UpdateVideoQuality, LangTranslator.Translate("Good"));
                    }
                    else if (toolstrips[i] == videoQualityExcellentToolStripMenuItem)
                    {
                        m_ic.LogUserOperation(UserOperation.UpdateVideoQuality, LangTranslator.Translate("Excellent"));
                    }

                    // The new quality is kept in m_currentVideoQuality, applied to both live and
                    // event connections, and then recorded for all sites in
                    // m_siteVideoQualityManager.
                    m_currentVideoQuality = (VideoQuality)i;

                    m_liveConnectionManager.SetAllVideoQuality(m_currentVideoQuality);
                    m_eventConnectionManager.SetAllVideoQuality(m_currentVideoQuality);
                    m_siteVideoQualityManager.UpdateAllVideoQuality(m_currentVideoQuality);

                    toolstrips[i].Checked = true;
                }
                else
                    toolstrips[i].Checked = false;
            }
        }

        /// <summary>
        /// Per-site counterpart of the handler above: it changes quality only for the site in the
        /// selected live panel and records it for that site alone. m_currentVideoQuality and the
        /// check marks are left unchanged. The item's array position maps to VideoQuality in the
        /// same way.
        /// </summary>
        private void siteVideoQualityExcellentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem[] toolstrips = 
            {
                siteVideoQualityLowToolStripMenuItem, siteVideoQualityFairToolStripMenuItem, siteVideoQualityMediumToolStripMenuItem, siteVideoQualityGoodToolStripMenuItem, siteVideoQualityExcellentToolStripMenuItem
            };

            for (int i = 0; i < toolstrips.Length; ++i)
            {
                if ((ToolStripMenuItem)sender == toolstrips[i])
                {
                    string siteID = "";
                    int camIndex = 0;
                    // Maps the selected SDK index back to the site whose video it shows.
                    m_liveConnectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camIndex);
                    m_liveConnectionManager.SetVideoQuality(siteID, (VideoQuality)i);
                    m_siteVideoQualityManager.UpdateVideoQuality(siteID, (VideoQuality)i);
                    break;
                }
            }
        }

        /// <summary>
        /// Same as the site handler above, but it reads the site from and applies the quality to
        /// the event connections, and writes to the same per-site store in
        /// m_siteVideoQualityManager.
        /// </summary>
        private void siteEventVideoQualityExcellentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem[] toolstrips = 
            {
                siteEventVideoQualityLowToolStripMenuItem, siteEventVideoQualityFairToolStripMenuItem, siteEventVideoQualityMediumToolStripMenuItem, siteEventVideoQualityGoodToolStripMenuItem, siteEventVideoQualityExcellentToolStripMenuItem
            };

            for (int i = 0; i < toolstrips.Length; ++i)
            {
                if ((ToolStripMenuItem)sender == toolstrips[i])
                {
                    string siteID = "";
                    int camIndex = 0;
                    m_eventConnectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camIndex);
                    m_eventConnectionManager.SetVideoQuality(siteID, (VideoQuality)i);
                    m_siteVideoQualityManager.UpdateVideoQuality(siteID, (VideoQuality)i);
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the site matrix window, owned by this form, only when it exists and is hidden; a
        /// click while it is open, or with no window, does nothing.
        /// </summary>
        private void siteMatrixToolStripButton_Click(object sender, EventArgs e)
        {
            if (m_siteMatrixForm != null)
            {
                if (!m_siteMatrixForm.Visible)
                    m_siteMatrixForm.Show(this);
            }
        }

        /// <summary>
        /// Logs the request and the user operation before asking m_ic to clear the event. Any
        /// exception is logged and not passed back to the site matrix window.
        /// </summary>
        private void m_siteMatrixForm_OnClearSiteEventEvent(string siteID, int siteMatrixID)
        {
            try
            {
                AsyncLogWriter.logMessage(this, "Clear siteMATRIX event, siteID=" + siteID + ",siteMatrixID=" + siteMatrixID);
                m_ic.LogUserOperation(UserOperation.ClearSiteMatrixEvent);
                m_ic.ClearASiteEventInASiteMatrix(siteMatrixID, siteID);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        void m_siteMatrixForm_OnShowSiteInSpotWindowEvent(string siteID)
        {
            try
            {
                // Picks a layout sized for the site's camera count and fills panels 0 to numOfCam
                // - 1 in order, so camera i goes to panel i. The event connection manager then
                // reconnects to that layout, and the view it returns is drawn and popped up. Any
                // panels beyond numOfCam are not set here.
                int numOfCam = m_siteTreeViewManager.GetNumOfCameraForSiteNode(siteID);
                VideoView tempVideoView = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(numOfCam);
                for (int i = 0; i < numOfCam; ++i)
                {
                    tempVideoView.VideoPanels[i].SiteID = siteID;
                    tempVideoView.VideoPanels[i].CamIndex = i;
                }

                m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(tempVideoView));
                m_eventVideoViewManager.ShowPopUpScreen();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Passes the current event view to the site matrix window as its spot view; without the
        /// window nothing happens.
        /// </summary>
        void m_siteMatrixForm_OnAssociatedWithSpotEvent()
        {
            if (m_siteMatrixForm != null)
            {
                m_siteMatrixForm.ChangeSpotVideoView(m_eventVideoViewManager.GetCurrentVideoView());
            }
        }

        void m_siteMatrixForm_OnSiteMatrixEventSoundStatusChanged(bool isTrigger)
        {
            // The flag reaches the global event indicator only on the Professional model and only
            // when the user's rights allow the site matrix; otherwise the change is dropped.
            if ((Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional) && (m_databaseUserControlRights.IsAllowSiteMatrix()))
            {
                AsyncLogWriter.logMessage(this, "m_siteMatrixForm_OnSiteMatrixEventSoundStatusChanged=" + isTrigger);
                globalEventIndicatorCtrl.SetIsSiteMatrixEvent(isTrigger);
            }
        }

        void NoticeSiteMatrixFormSdkIsDragging(VideoPanel videoPanel)
        {
            if (m_siteMatrixForm != null)
            {
                // The camera ID joins the site ID, SiteTreeViewManager.TagSeparator and the camera
                // index, so site "12", camera 3 gives "12" + separator + "3".
                string camID = videoPanel.SiteID + SiteTreeViewManager.TagSeparator + videoPanel.CamIndex;
                m_siteMatrixForm.NoticeSdkDragging(camID);
            }
        }

        /// <summary>
        /// DisableAllTopMost runs before the modal dialog and EnableAllTopMost after it closes; the
        /// using block disposes the form in between.
        /// </summary>
        private void databaseExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableAllTopMost();
            using (DatabaseExportForm form = new DatabaseExportForm(m_ic))
            {
                form.SetDefaultPath(m_defaultTempPath);
                form.ShowDialog(this);
            }
            EnableAllTopMost();
        }

        private void databaseImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableAllTopMost();

            using (DatabaseImportForm form = new DatabaseImportForm(m_ic))
            {
                // The import is not done by this method: the dialog raises
                // OnStartImportDatabaseEvent, which form_OnStartImportDatabaseEvent below handles.
                form.OnStartImportDatabaseEvent += new DatabaseImportForm.StartImportDatabaseEvent(form_OnStartImportDatabaseEvent);
                form.SetDefaultPath(m_defaultTempPath);
                form.ShowDialog(this);
            }

            EnableAllTopMost();
        }

        /// <summary>
        /// Neither opens nor copies any database file. It stores the three paths and the flags in
        /// fields and then calls LogoutSystem, so the fields already hold their new values when
        /// logout starts.
        /// </summary>
        private void form_OnStartImportDatabaseEvent(object sender, string databasePath, string databaseBackupPath, string backupPath)
        {
            try
            {
                m_isImportingDatabase = true;
                m_importDatabasePath = databasePath;
                m_backupDatabasePath = databaseBackupPath;
                m_backupDataPath = backupPath;
                m_isRedialIS = false;

                LogoutSystem();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// The NXR argument is ignored; the handler just calls m_sureRecSetting_Click with null
        /// event arguments.
        /// </summary>
        void form_OnSettingSelectedEvent(NXR nxr)
        {
            m_sureRecSetting_Click(this, null);
        }

        /// <summary>
        /// Shared handler for the playback layout items, where each item maps to one fixed grid.
        /// The Auto item and any unknown sender leave the layout unchanged.
        /// </summary>
        private void videoModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == videoModeFullToolStripMenuItem)
            {
                m_playbackViewManager.SetVideoView(ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1);
            }
            else if (sender == videoModeQuadToolStripMenuItem)
            {
                m_playbackViewManager.SetVideoView(ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2);
            }
            else if (sender == videoModeNineToolStripMenuItem)
            {
                m_playbackViewManager.SetVideoView(ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3);
            }
            else if (sender == videoModeHexToolStripMenuItem)
            {
                m_playbackViewManager.SetVideoView(ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4);
            }
            else if (sender == videoModeAutoToolStripMenuItem)
            {

            }
            else if (sender == videoMode2x3ToolStripMenuItem)
            {
                m_playbackViewManager.SetVideoView(ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3);
            }
            else if (sender == videoMode3x4ToolStripMenuItem)
            {
                m_playbackViewManager.SetVideoView(ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4);
            }
            else if (sender == videoMode5x5ToolStripMenuItem)
            {
                m_playbackViewManager.SetVideoView(ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5);
            }
            else if (sender == videoMode6x6ToolStripMenuItem)
            {
                m_playbackViewManager.SetVideoView(ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6);
            }
        }

        /// <summary>
        /// Walks two levels, the top nodes and their children, and compares site IDs as numbers, so
        /// "007" matches "7". The break leaves only the inner loop, so later top nodes are still
        /// searched and the last match becomes the selection. A non-numeric ID makes
        /// Convert.ToInt32 throw, and nothing here catches it.
        /// </summary>
        private void SetSelectedSiteInSiteSelectionTreeView(TreeView siteNode, String siteID)
        {
            for (int i = 0; i < siteNode.Nodes.Count; ++i)
            {
                for (int j = 0; j < siteNode.Nodes[i].Nodes.Count; j++)
                {
                    if (System.Convert.ToInt32(m_siteTreeViewManager.GetSiteID(siteNode.Nodes[i].Nodes[j].Tag)) == System.Convert.ToInt32(siteID))
                    {
                        liveSiteSelectionTreeViewTreeView.SelectedNode = siteNode.Nodes[i].Nodes[j];
                        break;
                    }
                }
            }
        }

        private void siteMoniteringTipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing when there is no live VMS control, since element 0 supplies the SDK version
        /// shown.
        /// </summary>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (m_liveAxGarraRex_VMS.Length > 0)
            {
                DisableAllTopMost();

                // The About form is created once and kept in m_aboutfrm, so the debug handler is
                // attached once; the versions are refreshed each time it is shown.
                if (m_aboutfrm == null)
                {
                    m_aboutfrm = new AboutForm(m_codePageSelected);
                    m_aboutfrm.OnShowDebugEvent += new AboutForm.ShowDebugEvent(m_aboutfrm_OnShowDebugEvent);
                }
                m_aboutfrm.SetSDKVersion(m_liveAxGarraRex_VMS[0].nx_version, m_garraRexOnvifSdk.TOVersion());
                m_aboutfrm.ShowDialog(this);

                EnableAllTopMost();
            }
        }

        private void questionnaireToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The survey index is stored in the registry as NextSurveyDateTimeIndex. A missing
                // value reads as "-1", which is written back as "0" before the form opens.
                int index = 0;
                using (Microsoft.Win32.RegistryKey localKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH))
                {
                    if (localKey != null)
                    {
                        // A stored value that is not a number throws, and the empty catch at the
                        // end swallows it, so the survey is not shown.
                        index = Convert.ToInt32( localKey.GetValue("NextSurveyDateTimeIndex", "-1").ToString());
                        if (index == -1)
                        {
                            localKey.SetValue("NextSurveyDateTimeIndex", "0");
                            index = 0;
                        }

                        DisableAllTopMost();

                        using (SurveyForm form = new SurveyForm(GetSurveySN(), index))
                        {
                            form.SetNextDayIndex(index);
                            form.ShowDialog(this);
                            // The next index and the display date are saved after the dialog
                            // closes, whatever button closed it. The "yyy" format gives at least a
                            // 3-digit year, which in practice is the full 4-digit year. They go
                            // through a key opened now: Mono's registry drops localKey once
                            // another key on its path was opened and closed during the dialog.
                            using (Microsoft.Win32.RegistryKey savedKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH))
                            {
                                savedKey.SetValue("NextSurveyDateTimeIndex", form.GetNextDayIndex().ToString());
                                savedKey.SetValue("lastSurveyDisplayDate", DateTime.Now.ToString("yyy-MM-dd"));
                            }
                        }
                        
                        EnableAllTopMost();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the help file at Global.HelpFilePath with this form as the parent.
        /// </summary>
        private void showUserManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Global.HelpFilePath);
        }

        private void showVideoTutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void liveSelectionHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void showInSiteMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_siteMatrixForm != null)
            {
                m_siteMatrixForm.ChangeVideoView(m_liveVideoViewManager.GetCurrentVideoView());
            }
        }

        private void showEventInSiteMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_siteMatrixForm != null)
            {
                m_siteMatrixForm.ChangeVideoView(m_eventVideoViewManager.GetCurrentVideoView());
            }
        }

        private void siteMatrixPatrolScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableAllTopMost();
            using (SiteMatrixPatrolScheduleForm sp = new SiteMatrixPatrolScheduleForm(m_siteTreeViewManager, m_ic, m_patrolSchedule, liveViewImageList, siteSelectionImageList, this.m_groupID))
            {
                sp.ShowDialog(this);
            }
            EnableAllTopMost();
        }

        private void siteMatrixControlMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            siteMatrixToolStripButton_Click(this, e);
        }

        private void showIconOnlyToolStripButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the flag as the text "True" or "False" under the OnScreenIcon subkey, in
        /// DIGITAL_PTZ or OPTICAL_PTZ; CreateSubKey makes the subkey when it is missing.
        /// </summary>
        private void SetPTZDisplayEnableSetting(bool enable, bool isDigitalPTZ)
        {
            using (Microsoft.Win32.RegistryKey localKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "OnScreenIcon"))
            {
                if (localKey != null)
                {
                    if (isDigitalPTZ)
                        localKey.SetValue("DIGITAL_PTZ", enable.ToString());
                    else
                        localKey.SetValue("OPTICAL_PTZ", enable.ToString());
                }
            }
        }

        /// <summary>
        /// Uses OpenSubKey, which does not create the key. A missing subkey or a missing value both
        /// give true, so icons show until they are turned off. A stored text that Convert.ToBoolean
        /// cannot parse throws to the caller.
        /// </summary>
        private bool LoadPTZDisplayEnableSetting(bool isDigitalPTZ)
        {
            bool isEnable;

            using (Microsoft.Win32.RegistryKey localKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "OnScreenIcon"))
            {
                if (localKey != null)
                {
                    if (isDigitalPTZ)
                        isEnable = Convert.ToBoolean(localKey.GetValue("DIGITAL_PTZ", true.ToString()));
                    else
                        isEnable = Convert.ToBoolean(localKey.GetValue("OPTICAL_PTZ", true.ToString()));
                }
                else
                    isEnable = true;
            }

            return isEnable;
        }

        /// <summary>
        /// For each live SDK, digital zoom is restored before the PTZ icon is shown or hidden
        /// according to m_enableShowAnalogPTZIcon.
        /// </summary>
        private void UpdateShowingAnalogPTZIcon()
        {
            for (int i = 0; i < m_liveSdkContainer.Length; i++)
            {
                DigitalZoomRestore(sureSIGHTWindowType.Live, m_liveSdkContainer[i].SDKIndex);
                ShowPTZIcon(sureSIGHTWindowType.Live, m_liveSdkContainer[i].SDKIndex, m_enableShowAnalogPTZIcon);
            }
        }

        /// <summary>
        /// The playback manager gets the new flag first, the live panels are updated next, and the
        /// playback icons are redrawn last, after the flag has changed.
        /// </summary>
        private void UpdateShowingDigitalPTZIcon()
        {
            m_playbackViewManager.SetEnableDigitalPTZ(m_enableShowDigitalPTZIcon);

            for (int i = 0; i < m_liveSdkContainer.Length; i++)
            {
                ShowDigitalPTZIcon(sureSIGHTWindowType.Live, m_liveSdkContainer[i].SDKIndex, m_enableShowDigitalPTZIcon);
            }

            m_playbackViewManager.UpdateShowingDigitalPTZIcon();
        }

        private void quickConnectInTreeViewBtn_Click(object sender, EventArgs e)
        {
            try
            {
                DisableAllTopMost();

                // The site tree is reloaded from the database only when the dialog returns OK; any
                // exception is swallowed.
                using (New_customer_Form form = new New_customer_Form(m_ic))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        GetLiveTreeViewFromDatabase();
                    }
                }

                EnableAllTopMost();
            }
            catch { }
        }

        private void siteManagementInTreeBtn_Click(object sender, EventArgs e)
        {
            // The site-adding dialog is always opened for customer ID "1".
            ShowAddSiteBySearchForm(1.ToString());
        }

        /// <summary>
        /// The dialog receives the sites from GetSiteObjs(true), the customer list and the ONVIF
        /// site limit, and the tree is reloaded only on OK.
        /// </summary>
        private void ShowAddSiteBySearchForm(string customerID)
        {
            DisableAllTopMost();

            List<CustomerObj> customers = m_siteTreeViewManager.CustomerObjList();
            using (SiteManagementCtrl.FormAddSiteBySearching addSiteForm = new SiteManagementCtrl.FormAddSiteBySearching(m_ic, m_siteManagementAxGarraRex_VMS_PLAYBACK, m_garraRexOnvifSdk, customerID, 0, 
                                                                            m_maxNumOfOnvifSiteAllowed, m_siteTreeViewManager.GetSiteObjs(true), Global.SETTINGS_REGISTRY_PATH, customers, m_isShowAddingOnvifSiteHelpAgain,
                                                                            m_slinkManager))
            {
                if (addSiteForm.ShowDialog() == DialogResult.OK)
                {
                    GetLiveTreeViewFromDatabase();
                }

                // The "show ONVIF help again" choice is copied back whatever the dialog result, so
                // it carries over to the next opening.
                m_isShowAddingOnvifSiteHelpAgain = addSiteForm.IsShowAddingOnvifSiteHelpAgain;
            }

            EnableAllTopMost();
        }

        private void searchASiteInTreeBtn_Click(object sender, EventArgs e)
        {
            searchLiveSiteTreeViewToolStripMenuItem_Click(this, null);
        }

        private void expandInTreeBtn_Click(object sender, EventArgs e)
        {
            ExpandAllNodesInSiteFolder();
        }

        private void shrinkInTreeBtn_Click(object sender, EventArgs e)
        {
            CollapseAllNodesInSiteFolder();
        }

        private void collapseAllSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CollapseAllNodesInSiteFolder();
        }

        /// <summary>
        /// Clears the double-click flag, then expands only the top-level nodes; deeper nodes keep
        /// their own state.
        /// </summary>
        private void ExpandAllNodesInSiteFolder()
        {
            m_liveSiteSelectionTreeViewTreeViewDoubleClick = false;
            for (int i = 0; i < liveSiteSelectionTreeViewTreeView.Nodes.Count; ++i)
            {
                liveSiteSelectionTreeViewTreeView.Nodes[i].Expand();
            }
        }

        /// <summary>
        /// Clears the double-click flag in the same way, then collapses only the top-level nodes.
        /// </summary>
        private void CollapseAllNodesInSiteFolder()
        {
            m_liveSiteSelectionTreeViewTreeViewDoubleClick = false;
            for (int i = 0; i < liveSiteSelectionTreeViewTreeView.Nodes.Count; ++i)
            {
                liveSiteSelectionTreeViewTreeView.Nodes[i].Collapse();
            }
        }

        private void siteSelectionTipInTreeBtn_Click(object sender, EventArgs e)
        {
        }

        private void addConnectionProfileGroupInTreeBtn_Click(object sender, EventArgs e)
        {
            addLiveTreeViewGroupToolStripMenuItem_Click(this, null);
        }

        private void addConnectionProfileInTreeBtn_Click(object sender, EventArgs e)
        {
            // With no selection the first root node is used, and an empty tree makes Nodes[0]
            // throw.
            if (liveViewListTreeView.SelectedNode == null)
            {
                liveViewListTreeView.SelectedNode = liveViewListTreeView.Nodes[0];
            }

            // A profile cannot be added onto another profile, so a selected profile node gives an
            // error box; any other node starts profile creation.
            if (m_siteTreeViewManager.IsVideoViewNode(SiteTreeViewManager.RootViewListTreeViewType.GroupViews,
                m_siteTreeViewManager.GetVideoViewID(liveViewListTreeView.SelectedNode.Tag)))
            {
                MessageBox.Show(LangTranslator.Translate("Cannot add on a connection profile."), LangTranslator.Translate("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                m_assistantForm_OnCreateProfileEvent();
            }
        }

        private void expandAllConnectionProfileInTreeBtn_Click(object sender, EventArgs e)
        {
            liveViewListTreeView.ExpandAll();
        }

        /// <summary>
        /// The root stays expanded and only its direct children collapse, so the groups stay
        /// visible.
        /// </summary>
        private void CollapseAllConnectionProfileInTreeBtn_Click(object sender, EventArgs e)
        {
            if (liveViewListTreeView.Nodes.Count > 0)
            {
                liveViewListTreeView.Nodes[0].Expand();
                for (int i = 0; i < liveViewListTreeView.Nodes[0].Nodes.Count; ++i)
                {
                    liveViewListTreeView.Nodes[0].Nodes[i].Collapse();
                }
            }
        }

        #region Reference Picture

        private void saveCamRefToDBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveLiveReferenceImage(ReferenceImageType.SaveLiveToDB);
        }

        /// <summary>
        /// Takes the site connected in playback and one less than GetSelectedCamIndex, so a
        /// selected index of 1 gives camera number 0. m_requestingReferencePictureSDKID is not
        /// updated on this path.
        /// </summary>
        private void savePlayBackPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_referenceImageType = ReferenceImageType.SavePlayBackToPC;
            m_requestingReferencePictureSiteID = m_playbackViewManager.GetCurrentConnectedSiteID();
            m_requestingReferencePictureNum = m_playbackViewManager.GetSelectedCamIndex() - 1;
            GetReferencePicture(m_referenceImageType);
        }

        private void saveAsReferencePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveLiveReferenceImage(ReferenceImageType.SaveLiveToPC);
        }

        /// <summary>
        /// The event types read the event view, and all other types read the live view. The first
        /// panel showing the selected SDK supplies the site and camera. The request fields are set
        /// before GetReferencePicture, which receives only the type, and with no matching panel no
        /// request is made.
        /// </summary>
        private void SaveLiveReferenceImage(ReferenceImageType referenceImageType)
        {
            VideoView videoView = null;
            switch (referenceImageType)
            {
                case ReferenceImageType.SaveEventToPC:
                case ReferenceImageType.SaveEventToDB:
                case ReferenceImageType.SaveEventToDBAsRef:
                    videoView = m_eventVideoViewManager.GetCurrentVideoView();
                    break;
                default:
                    videoView = m_liveVideoViewManager.GetCurrentVideoView();
                    break;
            }

            for (int i = 0; i < videoView.Count; ++i)
            {
                if (videoView.VideoPanels[i].SDKIndex == m_selectedSDKInfo.selectedSDKIndex)
                {
                    m_requestingReferencePictureNum = videoView.VideoPanels[i].CamIndex;
                    m_requestingReferencePictureSiteID = videoView.VideoPanels[i].SiteID;
                    m_requestingReferencePictureSDKID = m_selectedSDKInfo.selectedSDKIndex;
                    m_referenceImageType = referenceImageType;
                    GetReferencePicture(m_referenceImageType);
                    break;
                }
            }
        }

        /// <summary>
        /// If no panel shows the selected SDK, the site and camera left from the previous request
        /// are used as they stand.
        /// </summary>
        private void viewCamReferenceImageFromDBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VideoView videoView = m_liveVideoViewManager.GetCurrentVideoView();
            for (int i = 0; i < videoView.Count; ++i)
            {
                if (videoView.VideoPanels[i].SDKIndex == m_selectedSDKInfo.selectedSDKIndex)
                {
                    m_requestingReferencePictureNum = videoView.VideoPanels[i].CamIndex;
                    m_requestingReferencePictureSiteID = videoView.VideoPanels[i].SiteID;
                    break;
                }
            }

            string cameraName = m_siteTreeViewManager.GetCameraName(m_requestingReferencePictureSiteID, m_requestingReferencePictureNum);
            using (FormViewReferenceImage form = new FormViewReferenceImage(m_ic, m_requestingReferencePictureSiteID, m_requestingReferencePictureNum, cameraName))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The handler unsubscribes itself first, so it handles one reply per subscription. Only a
        /// single result is used: its file path is built from the requested site ID, parsed as a
        /// number, and the image's channel, then loaded. A null array shows the message, and an
        /// empty or longer array does nothing.
        /// </summary>
        void m_ic_OnCameraObjLogReceivedEvent(object sender, CameraObj[] images)
        {
            m_ic.OnCameraObjLogReceivedEvent -= m_ic_OnCameraObjLogReceivedEvent;
            if (images != null)
            {
                if (images.Length == 1)
                {
                    images[0].FilePath = EnvironmentManager.GetReferencePicPath(Convert.ToInt32(m_requestingReferencePictureSiteID), images[0].ChannelID);
                    LoadReferencePicture(images[0]);
                }
            }
            else
            {
                ShowMessageEx(LangTranslator.Translate("No reference picture for this camera has been saved to the database."), 
                    LangTranslator.Translate("Camera image"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
