/*
 * Menu and context-menu handlers on the main form for license expiry, editing group video views,
 * digital zoom and PTZ camera control. Each digital zoom method picks the live or event
 * ConnectionManager and VideoViewManager pair from the window type and maps the SDK index to a
 * site ID and camera index. It applies the zoom through the connection manager, then updates
 * drag-and-drop, the cursor and the digital PTZ icon. The zoom step helpers write
 * m_currentDigitalZoomLevelIndex, and DigitalZoomNext later reads it for SetDPTZLevel, so the
 * helper has to run first. PTZ handlers look up the panel in the selected video view whose SDK
 * index matches the selected SDK and act on that panel's camera. When the PTZ context menu opens,
 * it syncs check marks with the stored speed and dwell fields and enables items according to
 * per-feature support queries.
 */
#define NO_SLINK

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using AudioCtrl;
using FootageExtractionCtrl;
using IC;
using Microsoft.Win32;
using PopUpPanelCtrlEx;
using RemoteController;
using SiteCheckReportCtrl;
using MeldeLin;
using ObneTro;
using GarraRex.DebugTools;
using GarraRex.Objects;
using WelroNo;
using MelveTix;
using FenriNia;
using LanreTia;
using TalneRo;
using GarraRexToolTipWithDayAndNightImagesCtrl;
using RenroVex;
using LorreVex;
using VV.PTZ;
using CommonClass;
using LangTranslationLib;

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {

        #region License
        /// <summary>
        /// Asks whether to register the expired license. Yes leads to registration and then a
        /// restart. No clears the disconnection prompt flag and closes the form.
        /// </summary>
        private void ShowExpiredSoftwareInfo()
        {
            if (ShowMessageEx("sureSIGHT " + Global.SOFTWARE_SUB_NAME + " " + LangTranslator.Translate("is expired. Do you want to register it now?"), LangTranslator.Translate("License"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Topmost windows are lowered so the message and license dialogs can show above
                // them. The normal path restores them at the end with EnableAllTopMost.
                DisableAllTopMost();
                // An auto-logged-in user (id other than 0) who is not in the admin group cannot
                // register. They are told to log in as admin and logged out, and the method
                // returns before the license form opens.
                if (!m_databaseUserControlRights.IsAdminGroupUser() && m_autoLoginUserId != 0)
                {
                    ShowMessageEx(LangTranslator.Translate("Please login with admin group user."), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_isRedialIS = false;
                    LogoutSystem();
                    return;
                }
                // The using block disposes the modal license form once it closes and its results
                // have been read.
                using (var licenseForm = new LicenseListForm())
                {
                    licenseForm.SetOnvifSDK(m_garraRexOnvifSdk);
                    licenseForm.SetVideoAnalyticsManager(m_videoAnalyticsManager);
                    // Editing is allowed only for admin group users. A non-admin whose auto-login
                    // id is 0 still reaches this form, but without edit rights.
                    licenseForm.SetAllowEdit(m_databaseUserControlRights.IsAdminGroupUser());
                    licenseForm.ShowDialog(this);
                    // When the form reports that a restart is needed, the license settings are not
                    // reloaded here. In both branches RestartApplication runs afterwards at the
                    // end of the Yes path.
                    if (licenseForm.IsRestartRequired)
                    {
                        ShowMessageEx(LangTranslator.Translate("Restart sureSIGHT is required to take effect."), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        LoadLicenseSettings();	// Update License after registration
                        UpdateLicenseGUI();
                    }
                }
                EnableAllTopMost();
                RestartApplication();
            }
            else
            {
                // The flag is cleared before Close so the closing path sees it false.
                m_needToAskForDisconnectionConfirmation = false;
                Close();
            }
        }
        #endregion

        #region Live View

        /// <summary>
        /// Every drag entering the live site tree is accepted as a move, whatever data it carries.
        /// </summary>
        private void liveSiteSelectionTreeViewTreeView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        #endregion

        #region Change View Type
        private void viewVideoViewGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only group view nodes can be edited from this menu item. For any other view type of
            // the selected node, the handler returns without doing anything.
            var viewType = m_siteTreeViewManager.GetTreeViewNodeViewType(liveViewListTreeView.SelectedNode.Tag);

            switch (viewType)
            {
                case SiteTreeViewManager.RootViewListTreeViewType.GroupViews:
                    break;
                default:
                    return;
            }

            // A null result means no group view matches the node's tag, and nothing happens.
            VideoViewNode videoViewNode = m_siteTreeViewManager.GetGroupVideoViewNodeByID(liveViewListTreeView.SelectedNode.Tag);

            if (videoViewNode != null)
            {
                // The dialog receives the license-based camera limit for live view. The using
                // block disposes it after ShowDialog returns.
                using (EditVideoViewForm editVideiView = new EditVideoViewForm(ref m_ic, autoViewImageList, false, m_maxNumOfCamAllowedInLiveViewBasedOnLicense)) // change video view no checking now
                {
                    editVideiView.SetPreviewImageDictionary(m_camImageManager.DefaultImageDictionary, m_camImageManager.SiteCamImageDictionary);
                    editVideiView.SetGroupVideoViewObj(videoViewNode.ID);
                    DisableAllTopMost();
                    // Only on OK are the node's name and style overwritten and the tree rebuilt.
                    // On cancel nothing changes, but topmost windows are still restored.
                    if (editVideiView.ShowDialog(this) == DialogResult.OK)
                    {
                        VideoViewXml.VideoView newVideoView = editVideiView.GetNewVideoView();
                        videoViewNode.name = newVideoView.Name;
                        videoViewNode.videoViewStyle = newVideoView.Style;
                        // The node is updated in memory first, so UpdateGroupVideoView gets the
                        // new name and style together with the new view. GetFullLiveTreeView then
                        // rebuilds the tree from it.
                        m_siteTreeViewManager.UpdateGroupVideoView(liveViewListTreeView.SelectedNode.Tag, videoViewNode, newVideoView);
                        m_siteTreeViewManager.GetFullLiveTreeView();
                    }
                    EnableAllTopMost();
                }
            }
        }
        #endregion

        #region DigitalPTZ

        private void digitalPTZRestoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The zoom is reset first, and only then is the PTZ icon refreshed for the same live
            // panel.
            DigitalZoomRestore(sureSIGHTWindowType.Live, m_selectedSDKInfo.selectedSDKIndex);
            ShowPTZIcon(sureSIGHTWindowType.Live, m_selectedSDKInfo.selectedSDKIndex, true);
        }

        private void digitalEventPTZRestoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DigitalZoomRestore(sureSIGHTWindowType.Event, m_selectedSDKInfo.selectedSDKIndex);
            ShowPTZIcon(sureSIGHTWindowType.Event, m_selectedSDKInfo.selectedSDKIndex, true);
        }

        /// <summary>
        /// Playback restore ignores the selection and resets digital zoom on every camera index
        /// from 0 to MAX_NUM_OF_CAMERA minus 1.
        /// </summary>
        private void playbackViewDigitalPTZRestoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int camIndex = 0; camIndex < Global.MAX_NUM_OF_CAMERA; camIndex++)
            {
                m_playbackViewManager.DigitalZoomRestore(camIndex);
            }
        }

        private void digitalPTZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zooms the live panel one preset step at the last right-click position, then
            // refreshes its PTZ icon.
            DigitalZoomNext(sureSIGHTWindowType.Live);
            ShowPTZIcon(sureSIGHTWindowType.Live, m_selectedSDKInfo.selectedSDKIndex, false);
        }

        private void digitalEventPTZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the live handler, but routed through the event window's managers.
            DigitalZoomNext(sureSIGHTWindowType.Event);
            ShowPTZIcon(sureSIGHTWindowType.Event, m_selectedSDKInfo.selectedSDKIndex, false);
        }

        private void playbackViewDigitalPTZToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restore the zoomed video to given ratio, center of the viewport
        /// </summary>
        /// <param name="type"></param>
        void DigitalZoomRestore(sureSIGHTWindowType type, int sdkIndex)
        {
            // Only Live and Event windows have a manager pair. Any other type is logged and
            // returns without touching the zoom.
            ConnectionManager connectionManager = null;
            VideoViewManager videoViewManager = null;
            switch (type)
            {
                case sureSIGHTWindowType.Live:
                    connectionManager = m_liveConnectionManager;
                    videoViewManager = m_liveVideoViewManager;
                    break;
                case sureSIGHTWindowType.Event:
                    connectionManager = m_eventConnectionManager;
                    videoViewManager = m_eventVideoViewManager;
                    break;
                default:
                    DebugLog.WriteLine(this, "Unhandled Digital Zoom Window Type");
                    return;
            }

            string siteID = string.Empty;
            int camIndex = 0;

            // Fills siteID and camIndex by reference from the SDK slot. GetSiteObjectBySiteID may
            // return null, and the icon check below relies on that.
            connectionManager.GetSiteIDAndCamIDFromSDK(sdkIndex, ref siteID, ref camIndex);
            SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);

            // The ROI is cleared, then both the PC and Mx digital zoom paths are set to ratio
            // 0.5/0.5 for centre and destination at 100 percent. This puts the view back to the
            // middle at the unzoomed level.
            videoViewManager.ResetROI(sdkIndex);
            connectionManager.SetPcDigitalZoom(sdkIndex, 0.5, 0.5, 0.5, 0.5, 100, 0, 0);
            connectionManager.SetMxDigitalZoom(sdkIndex, 0.5, 0.5, 0.5, 0.5, 100);

            // The DPTZ level index returns to 0, the first entry of m_digitalZoomLevelPreset,
            // which the zoom-in code treats as the base level.
            videoViewManager.SetDPTZLevel(sdkIndex, 0);

            // Zoom-in disables drag-and-drop on a panel above the base level, so restore turns it
            // back on.
            connectionManager.SetAllowDragAndDrop(sdkIndex, true);

            bool isConnected = connectionManager.GetIsACamConnected(siteID, camIndex);

            //Show / Hide Icon
            if (m_enableShowDigitalPTZIcon && m_currentVideoMode != SDKContainer.VideoMode.GDI_Display &&
                siteObj != null && siteObj.siteType != SiteType.SiteType_eyeCloud 
                && siteObj.siteType != SiteType.SiteType_Client2Client && siteObj.siteType != SiteType.SiteType_VznMonitoringCenter)
            { 
                // Reached only with the icon feature on, a non-GDI video mode, a known site, and a
                // site type other than eyeCloud, Client2Client or VznMonitoringCenter. Otherwise
                // the icon is left as it was. The final false marks the unzoomed state.
                videoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, isConnected, false);
            }

        }
        /// <summary>
        /// Control if display the Digital PTZ Icon
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sdkIndex"></param>
        /// <param name="isShow"></param>
        void ShowDigitalPTZIcon(sureSIGHTWindowType type, int sdkIndex, bool isShow)
        {
            // Same window type dispatch as the zoom methods. Unknown types are logged and ignored.
            ConnectionManager connectionManager = null;
            VideoViewManager videoViewManager = null;
            switch (type)
            {
                case sureSIGHTWindowType.Live:
                    connectionManager = m_liveConnectionManager;
                    videoViewManager = m_liveVideoViewManager;
                    break;
                case sureSIGHTWindowType.Event:
                    connectionManager = m_eventConnectionManager;
                    videoViewManager = m_eventVideoViewManager;
                    break;
                default:
                    DebugLog.WriteLine(this, "Unhandled Digital Zoom Window Type");
                    return;
            }

            string siteID = string.Empty;
            int camIndex = 0;

            connectionManager.GetSiteIDAndCamIDFromSDK(sdkIndex, ref siteID, ref camIndex);
            // The current zoom percent is read from the connection manager. It decides below
            // whether the icon is drawn in its zoomed or base state.
            short DPTZPercent = connectionManager.GetDigitalZoom(sdkIndex);
            SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);

            // The caller's isShow is overridden to false when the icon feature is off or video
            // renders in GDI mode.
            if (!m_enableShowDigitalPTZIcon || m_currentVideoMode == SDKContainer.VideoMode.GDI_Display)
            {
                isShow = false;
            }
            // A camera that is not connected always gets the icon hidden, whatever isShow is.
            bool isConnected = connectionManager.GetIsACamConnected(siteID, camIndex);

            // The third argument is false only when the zoom equals m_digitalZoomLevelPreset[0].
            // For example, if preset[0] were 100 and the panel sat at 100, it would be false; at
            // any other percent it would be true.
            if(DPTZPercent == m_digitalZoomLevelPreset[0])
            {
                videoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, isConnected ? isShow : false, false);
            }
            else
            {
                videoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, isConnected ? isShow : false, true);
            }
        }
        

        /// <summary>
        /// Get the next Digital Zoom Level Percent
        /// </summary>
        /// <param name="currentZoomPercent"></param>
        /// <returns></returns>
        short GetNextDigitalZoomLevelPercent(short currentZoomPercent)
        {
            // Returns the first preset, in array order, strictly greater than the current percent
            // and stores its index. For example, with presets {100, 200, 400} and current 200, it
            // returns 400 and sets the index to 2. When no preset is greater, the current percent
            // comes back and the index is left unchanged.
            short nextPercent = currentZoomPercent;
            int totalcnt = m_digitalZoomLevelPreset.Length; 
            for (int presetIndex = 0; presetIndex < totalcnt; presetIndex++)
            {
                if(m_digitalZoomLevelPreset[presetIndex] > currentZoomPercent)
                {
                    nextPercent = m_digitalZoomLevelPreset[presetIndex];
                    m_currentDigitalZoomLevelIndex = presetIndex;
                    break;
                }
            }
            return nextPercent;
        }

        /// <summary>
        /// Get the nect 100p Digital Zoom Level
        /// </summary>
        /// <param name="currentZoomPercent"></param>
        /// <returns></returns>
        short GetNext100PercentDigitalZoomLevel(short currentZoomPercent)
        {
            short nextPercent = currentZoomPercent;
            int totalcnt = m_digitalZoomLevelPreset.Length;
            for (int presetIndex = 0; presetIndex < totalcnt; presetIndex++)
            {
                    // Integer division rounds current+100 down to a multiple of 100. For example,
                    // 250 gives 350/100*100 = 300, and 300 gives 400. The result is used only if a
                    // preset equals it exactly; otherwise the current percent is returned and the
                    // index stays unchanged.
                    if((currentZoomPercent + 100)/100 * 100 == m_digitalZoomLevelPreset[presetIndex])
                    {
                        nextPercent = m_digitalZoomLevelPreset[presetIndex];
                        m_currentDigitalZoomLevelIndex = presetIndex;
                        break;
                    }
            }
            return nextPercent;
        }

        /// <summary>
        /// Get the previous 100p Digital Zoom Level
        /// </summary>
        /// <param name="currentZoomPercent"></param>
        /// <returns></returns>
        short GetPrevious100PercentDigitalZoomLevel(short currentZoomPercent)
        {
            short nextPercent = currentZoomPercent;
            int totalcnt = m_digitalZoomLevelPreset.Length;
            for (int presetIndex = 0; presetIndex < totalcnt; presetIndex++)
            {
                    // Mirrors the next-100 helper downwards. For example, 250 gives 150/100*100 =
                    // 100, and 300 gives 200. C# division truncates toward zero, so 50 gives
                    // -50/100 = 0. A value with no matching preset leaves both the result and the
                    // index unchanged.
                    if((currentZoomPercent - 100)/100 * 100 == m_digitalZoomLevelPreset[presetIndex])
                    {
                        nextPercent = m_digitalZoomLevelPreset[presetIndex];
                        m_currentDigitalZoomLevelIndex = presetIndex;
                        break;
                    }
            }
            return nextPercent;
        }

        /// <summary>
        /// Perform the Zoom in: Get the next zoom, and perform the digital zoom
        /// </summary>
        /// <param name="type">Live or Playback</param>
        void DigitalZoomNext(sureSIGHTWindowType type)
        {
            // This overload needs only the connection manager to convert the click position. The
            // manager pair is resolved again inside the full overload.
            ConnectionManager connectionManager = null;
            
            switch (type)
            {
                case sureSIGHTWindowType.Live:
                    connectionManager = m_liveConnectionManager;
                    break;
                case sureSIGHTWindowType.Event:
                    connectionManager = m_eventConnectionManager;
                    break;
                default:
                    DebugLog.WriteLine(this, "Unhandled Digital Zoom Window Type");
                    return;
            }

            double center_x_ratio = 0;
            double center_y_ratio = 0;
            double dest_x_ratio = 0;
            double dest_y_ratio = 0;

            // The last right-click point on the selected panel is cast to short pixels and
            // converted into centre and destination ratios through the ref outputs.
            connectionManager.ConvertCamPixelIntoRatio(m_selectedSDKInfo.selectedSDKIndex, (short)m_last_sdk_right_click_pos.X, (short)m_last_sdk_right_click_pos.Y,
            ref center_x_ratio, ref center_y_ratio, ref dest_x_ratio, ref dest_y_ratio);

            // The destination ratios go into the overload's first two ratio slots and the centre
            // ratios into the last two. That overload forwards them to SetDigitalZoom in the same
            // order DigitalZoomOnCenter uses, destination first. The call steps to the next preset
            // rather than the next multiple of 100.
            DigitalZoomNext(type, m_selectedSDKInfo.selectedSDKIndex, dest_x_ratio, dest_y_ratio, center_x_ratio, center_y_ratio, false, true);
        }


        /// <summary>
        /// Perform the Digital Zoom: Get the next zoom, and perform the zoom on center of viewport
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sdkIndex"></param>
        /// <param name="zoomLevel"></param>
        void DigitalZoomOnCenter(sureSIGHTWindowType type, int sdkIndex, int zoomLevel, int windowsWidth, int windowsHeight)
        {
            
            // Unknown window types are logged and leave the zoom untouched.
            ConnectionManager connectionManager = null;
            VideoViewManager videoViewManager = null;
            switch (type)
            {
                case sureSIGHTWindowType.Live:
                    connectionManager = m_liveConnectionManager;
                    videoViewManager = m_liveVideoViewManager;
                    break;
                case sureSIGHTWindowType.Event:
                    connectionManager = m_eventConnectionManager;
                    videoViewManager = m_eventVideoViewManager;
                    break;
                default:
                    DebugLog.WriteLine(this, "Unhandled Digital Zoom Window Type");
                    return;
            }
           
            double center_x_ratio = 0;
            double center_y_ratio = 0;
            double dest_x_ratio = 0;
            double dest_y_ratio = 0;

            string siteID = string.Empty;
            int camIndex = 0;
            connectionManager.GetSiteIDAndCamIDFromSDK(sdkIndex, ref siteID, ref camIndex);

            //if eyeCloud use the center percent as zoom in point
            TxerTypes txerType = m_siteTreeViewManager.GetTxerTypeBySiteID(siteID);
            // For EyeCloud and VideoNet monitoring-centre transmitters, the destination is fixed
            // at the middle (0.5/0.5) and the centre ratios stay 0. Other transmitters convert the
            // pixel at the window's midpoint.
            if (txerType == TxerTypes.EyeCloudMonitoringCenter || txerType == TxerTypes.VideoNetMonitoringCenter)
            {
                dest_x_ratio = 0.5;
                dest_y_ratio = 0.5;
            }
            else
            {
                // Width and height are halved and cast to short before conversion. For example, a
                // 640x480 panel converts pixel (320, 240).
                connectionManager.ConvertCamPixelIntoRatio(sdkIndex, (short)(windowsWidth / 2), (short)(windowsHeight / 2),
                ref center_x_ratio, ref center_y_ratio, ref dest_x_ratio, ref dest_y_ratio);
            }

            // zoomLevel is used directly as an index into the preset array. It must lie between 0
            // and Length-1, or indexing throws IndexOutOfRangeException.
            short nextZoomPercent = m_digitalZoomLevelPreset[zoomLevel];

            // The zoom mode is computed for the target percent before SetDigitalZoom applies it,
            // matching the order in DigitalZoomNext.
            connectionManager.CalcSuitableDigitalZoomMode(sdkIndex, camIndex, nextZoomPercent);
            connectionManager.SetDigitalZoom(sdkIndex, dest_x_ratio, dest_y_ratio, center_x_ratio, center_y_ratio, nextZoomPercent, 0, 1); 

            bool isConnected = connectionManager.GetIsACamConnected(siteID, camIndex);

            // Returning to preset[0] re-enables drag-and-drop and resets the cursor. Any higher
            // level disables drag-and-drop. In both cases the icon is updated only when the
            // feature is on and the mode is not GDI.
            if (nextZoomPercent == m_digitalZoomLevelPreset[0])
            {
                connectionManager.SetAllowDragAndDrop(sdkIndex, true);
                videoViewManager.SetCursor(sdkIndex, Cursors.Default);

                if( m_enableShowDigitalPTZIcon && m_currentVideoMode != SDKContainer.VideoMode.GDI_Display )
                {
                    videoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, isConnected, false);
                }
            }
            else
            {
                connectionManager.SetAllowDragAndDrop(sdkIndex, false);

                if (m_enableShowDigitalPTZIcon && m_currentVideoMode != SDKContainer.VideoMode.GDI_Display)
                {
                    videoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, isConnected, true);
                }
            }
        }

        /// <summary>
        /// Perform the Zoom with given ratio: Get the next zoom, and perform the zoom with center and destination point
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sdkIndex"></param>
        /// <param name="center_x_ratio"></param>
        /// <param name="center_y_ratio"></param>
        /// <param name="dest_x_ratio"></param>
        /// <param name="dest_y_ratio"></param>
        /// <param name="isZoomInEach100Percent"></param>
        /// <param name="isZoomIn"></param>
        void DigitalZoomNext(sureSIGHTWindowType type, int sdkIndex, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, bool isZoomInEach100Percent, bool isZoomIn)
        {
            // Shared zoom-in step used by the right-click handler. The isZoomIn flag is accepted,
            // but this body does not read it.
            ConnectionManager connectionManager = null;
            VideoViewManager videoViewManager = null;

            switch (type)
            {
                case sureSIGHTWindowType.Live:
                    connectionManager = m_liveConnectionManager;
                    videoViewManager = m_liveVideoViewManager;
                    break;
                case sureSIGHTWindowType.Event:
                    connectionManager = m_eventConnectionManager;
                    videoViewManager = m_eventVideoViewManager;
                    break;
                default:
                    DebugLog.WriteLine(this, "Unhandled Digital Zoom Window Type");
                    return;
            }

            string siteID = string.Empty;
            int camIndex = 0;

            // The SDK slot is mapped to its site and camera so that the connection state can be
            // queried after zooming.
            connectionManager.GetSiteIDAndCamIDFromSDK(sdkIndex, ref siteID, ref camIndex);

            // The step starts from the percent the connection manager reports for the panel, not
            // from m_currentDigitalZoomLevelIndex.
            short zoomPercent = connectionManager.GetDigitalZoom(sdkIndex);

            short nextZoomPercent = 0;
            // false steps to the next higher preset. true steps to the preset at the next multiple
            // of 100, and if none matches exactly, the zoom stays where it is.
            if (!isZoomInEach100Percent)
            {
                nextZoomPercent = GetNextDigitalZoomLevelPercent(zoomPercent);
            }
            else
            {
                nextZoomPercent = GetNext100PercentDigitalZoomLevel(zoomPercent);
            }
            

            // This must follow the helper call, because the helper is what updates
            // m_currentDigitalZoomLevelIndex. If no higher level was found, the previous index is
            // sent again.
            videoViewManager.SetDPTZLevel(sdkIndex, m_currentDigitalZoomLevelIndex);
            connectionManager.CalcSuitableDigitalZoomMode(sdkIndex, camIndex, nextZoomPercent);
            // The last two arguments are the same constants DigitalZoomOnCenter passes.
            connectionManager.SetDigitalZoom(sdkIndex, center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, nextZoomPercent, 0, 1);

            bool isConnected = connectionManager.GetIsACamConnected(siteID, camIndex);

            // At the base preset the panel returns to normal: drag-and-drop on and the default
            // cursor. Above it, drag-and-drop is turned off and the icon is drawn in its zoomed
            // state.
            if (nextZoomPercent == m_digitalZoomLevelPreset[0])
            {
                connectionManager.SetAllowDragAndDrop(sdkIndex, true);
                videoViewManager.SetCursor(sdkIndex, Cursors.Default);

                if (m_enableShowDigitalPTZIcon && m_currentVideoMode != SDKContainer.VideoMode.GDI_Display)
                {
                    videoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, isConnected, false);
                }
            }
            else
            {
                connectionManager.SetAllowDragAndDrop(sdkIndex, false);

                if (m_enableShowDigitalPTZIcon && m_currentVideoMode != SDKContainer.VideoMode.GDI_Display)
                {
                    videoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, isConnected, true);
                }
            }
        }

        private void siteEventStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The stored popup setting is applied to the form before it is shown.
            m_eventStatusForm.SetPopUpEnabled(m_isEventStatusPopupEnabled);
            m_eventStatusForm.Show();
        }

        #endregion

        #region Live PTZ
        private void ptzDisableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles PTZ control for whichever window the selected SDK belongs to. Selections of
            // any other SDK type are ignored.
            if (m_selectedSDKInfo.selectedSDKType == SDKType.Live)
            {
                livePTZEnableToolStripMenuItem.Checked = !livePTZEnableToolStripMenuItem.Checked;
                // Drag-and-drop is always the inverse of PTZ control, so enabling PTZ blocks
                // dragging the panel. Disabling PTZ also resets the cursor.
                m_liveConnectionManager.SetAllowDragAndDrop(m_selectedSDKInfo.selectedSDKIndex, !livePTZEnableToolStripMenuItem.Checked);
                m_liveConnectionManager.SetIsPTZControlEnabled(m_selectedSDKInfo.selectedSDKIndex, livePTZEnableToolStripMenuItem.Checked);
                if (!livePTZEnableToolStripMenuItem.Checked)
                {
                    m_liveVideoViewManager.SetCursor(m_selectedSDKInfo.selectedSDKIndex, Cursors.Default);
                }

                //Set PTZ Icon
                ShowPTZIcon(sureSIGHTWindowType.Live, m_selectedSDKInfo.selectedSDKIndex, true);

                //Set DigPTZ Icon
                bool isPTZEnabled = m_liveConnectionManager.GetIsPTZControlEnabled(m_selectedSDKInfo.selectedSDKIndex);
                // The PTZ state is read back from the manager, and the digital PTZ icon is
                // requested only while PTZ control is off.
                ShowDigitalPTZIcon(sureSIGHTWindowType.Live, m_selectedSDKInfo.selectedSDKIndex, !isPTZEnabled);

                if (livePTZEnableToolStripMenuItem.Checked)
                {
                    // Only switching PTZ on is recorded in the user operation log; switching it
                    // off is not logged.
                    m_ic.LogUserOperation(UserOperation.PTZ);
                }
            }
            else if (m_selectedSDKInfo.selectedSDKType == SDKType.Event)
            {
                eventPTZEnableToolStripMenuItem.Checked = !eventPTZEnableToolStripMenuItem.Checked;
                m_eventConnectionManager.SetAllowDragAndDrop(m_selectedSDKInfo.selectedSDKIndex, !eventPTZEnableToolStripMenuItem.Checked);
                m_eventConnectionManager.SetIsPTZControlEnabled(m_selectedSDKInfo.selectedSDKIndex, eventPTZEnableToolStripMenuItem.Checked);
                if (!eventPTZEnableToolStripMenuItem.Checked)
                {
                    m_eventVideoViewManager.SetCursor(m_selectedSDKInfo.selectedSDKIndex, Cursors.Default);
                }

                //Set PTZ Icon
                ShowPTZIcon(sureSIGHTWindowType.Event, m_selectedSDKInfo.selectedSDKIndex, true);

                //Set DigPTZ Icon
                bool isPTZEnabled = m_eventConnectionManager.GetIsPTZControlEnabled(m_selectedSDKInfo.selectedSDKIndex);
                ShowDigitalPTZIcon(sureSIGHTWindowType.Event, m_selectedSDKInfo.selectedSDKIndex, !isPTZEnabled);

                if (eventPTZEnableToolStripMenuItem.Checked)
                {
                    m_ic.LogUserOperation(UserOperation.PTZ);
                }
            }
        }

        private void eventPTZEnableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tips are hidden before the toggle. The rest mirrors the event branch of the generic
            // PTZ toggle.
            ShowPTZTips(false);
            eventPTZEnableToolStripMenuItem.Checked = !eventPTZEnableToolStripMenuItem.Checked;
            m_eventConnectionManager.SetAllowDragAndDrop(m_selectedSDKInfo.selectedSDKIndex, !eventPTZEnableToolStripMenuItem.Checked);
            m_eventConnectionManager.SetIsPTZControlEnabled(m_selectedSDKInfo.selectedSDKIndex, eventPTZEnableToolStripMenuItem.Checked);
            if (!eventPTZEnableToolStripMenuItem.Checked)
            {
                m_eventVideoViewManager.SetCursor(m_selectedSDKInfo.selectedSDKIndex, Cursors.Default);
            }

            //Set PTZ Icon
            ShowPTZIcon(sureSIGHTWindowType.Event, m_selectedSDKInfo.selectedSDKIndex, true);

            //Set DigPTZ Icon
            bool isPTZEnabled = m_eventConnectionManager.GetIsPTZControlEnabled(m_selectedSDKInfo.selectedSDKIndex);
            ShowDigitalPTZIcon(sureSIGHTWindowType.Event, m_selectedSDKInfo.selectedSDKIndex, !isPTZEnabled);

            if (eventPTZEnableToolStripMenuItem.Checked)
            {
                m_ic.LogUserOperation(UserOperation.PTZ);
            }

            // For GarraRexOnvif SDK slots, the PTZ panel form is also opened with the site's type.
            // This happens on every click, whether PTZ was just turned on or off.
            if (m_eventConnectionManager.GetSDKType(m_selectedSDKInfo.selectedSDKIndex) == SDKContainer.Type.GarraRexOnvif)
            {
                string siteId = m_eventConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex);
                SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteId);
                ShowPtzPanelForm(siteType);
            }
        } 

        // Preset
        private void ptzPreset1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds a zero-based preset id. Both the preset id and the camera
            // index are passed one-based, so Tag 0 on camera index 0 recalls preset 1 on camera 1.
            int presetPointID = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
            int selectedSDKIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);
            VideoViewXml.VideoView videoView = null;
            ConnectionManager connMan = null;
            VideoViewManager vvMan = null;
            GetManagerBySelectedSDKInfo(out vvMan, out connMan);
            GetVideoViewBySelectedSDKInfo(out videoView);
            int cnt = videoView.Count;
            for (int panelIndex = 0; panelIndex < cnt; panelIndex++)
            {
                VideoViewXml.VideoPanel videoPanel = videoView.VideoPanels[panelIndex];
                // Only the first panel bound to the selected SDK slot with a non-empty site ID is
                // used. If none exists, nothing is recalled.
                if (videoPanel.SDKIndex == selectedSDKIndex && videoPanel.SiteID != String.Empty)
                {
                    connMan.PresetPointClickEvent(selectedSDKIndex, videoPanel.CamIndex + 1, presetPointID + 1, SDKContainer.PresetControlTypes.Recall);
                    break;
                }
            }
        }

        // Pan Tilt Speed
        private void ptzPanSpeedSlowestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item's position in this array becomes the PTZSpeed value, so the array must stay
            // ordered from slowest (0) to fastest (4). Check marks are not set here; they are
            // updated when the menu opens.
            ToolStripMenuItem[] menuItems = new ToolStripMenuItem[] { ptzPanSpeedSlowestToolStripMenuItem, ptzPanSpeedSlowToolStripMenuItem, ptzPanSpeedMiddleToolStripMenuItem, ptzPanSpeedFastToolStripMenuItem, ptzPanSpeedFastestToolStripMenuItem };
            for (int i = 0; i < menuItems.Length; i++)
            {
                if ((ToolStripMenuItem)sender == menuItems[i])
                {
                    m_currentLivePTZPanSpeed = (SDKContainer.PTZSpeed)i;
                    return;
                }
            }
        }

        private void ptzTiltSpeedSlowestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same position-to-speed mapping as pan speed, stored in the tilt speed field.
            ToolStripMenuItem[] menuItems = new ToolStripMenuItem[] { ptzTiltSpeedSlowestToolStripMenuItem, ptzTiltSpeedSlowToolStripMenuItem, ptzTiltSpeedMiddleToolStripMenuItem, ptzTiltSpeedFastToolStripMenuItem, ptzTiltSpeedFastestToolStripMenuItem };
            for (int i = 0; i < menuItems.Length; i++)
            {
                if ((ToolStripMenuItem)sender == menuItems[i])
                {
                    m_currentLivePTZTiltSpeed = (SDKContainer.PTZSpeed)i;
                    return;
                }
            }
        }

        private void patzRecallPatrol1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A Tag of -1 stops patrolling: patrol 0 with the flag false. Any other Tag starts
            // patrol Tag+1 with the flag true. Both use the current dwell level.
            int patrolIndex = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
            int selectedSDKIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);
            
            VideoViewXml.VideoView videoView = null;
            ConnectionManager connMan = null;
            VideoViewManager vvMan = null;
            GetManagerBySelectedSDKInfo(out vvMan, out connMan);
            GetVideoViewBySelectedSDKInfo(out videoView);
            int cnt = videoView.Count;
            for (int panelIndex = 0; panelIndex < cnt; panelIndex++)
            {
                VideoViewXml.VideoPanel videoPanel = videoView.VideoPanels[panelIndex];
                if (videoPanel.SDKIndex == selectedSDKIndex && videoPanel.SiteID != String.Empty)
                {
                    if (patrolIndex == -1)
                    {
                        connMan.SetPTZToPatrol(selectedSDKIndex, videoPanel.CamIndex, 0, false,
                            m_currentLivePTZDewellLevel);
                    }
                    else
                    {
                        // The camera index is passed through unchanged here, while the preset and
                        // aux calls add 1 to it.
                        connMan.SetPTZToPatrol(selectedSDKIndex, videoPanel.CamIndex, (patrolIndex + 1), 
                            true, m_currentLivePTZDewellLevel);
                    }
                    break;
                }
            }
        }

        #region Check PTZ features
        public bool GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType type, int subCode, int subType)
        {
            // The default is true. If no panel in the view matches the selected SDK slot, every
            // feature is reported as supported.
            bool isSupportFunction = true;
            int selectedSDKIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);
            VideoViewXml.VideoView videoView = null;
            VideoViewManager vvMan = null;
            ConnectionManager connMan = null;
            GetManagerBySelectedSDKInfo(out vvMan, out connMan);
            GetVideoViewBySelectedSDKInfo(out videoView);
            int cnt = videoView.Count;
            for (int panelIndex = 0; panelIndex < cnt; panelIndex++)
            {
                VideoViewXml.VideoPanel videoPanel = videoView.VideoPanels[panelIndex];
                // Unlike the command handlers, this match does not require a non-empty site ID.
                // The first panel with the selected SDK index decides the answer.
                if (videoPanel.SDKIndex == selectedSDKIndex)
                {
                    // The camera keeps the default true unless GetPTZSupportFeature overwrites
                    // isSupportFunction through the ref argument.
                    connMan.GetPTZSupportFeature(selectedSDKIndex, videoPanel.CamIndex, (short)type, subCode, subType, ref isSupportFunction);
                    break;
                }
            }
            return isSupportFunction;
        }
        #endregion

        private void ptzContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // PTZ Pan/Till Speed
            ToolStripMenuItem[] panSpeedMenuItems = new ToolStripMenuItem[] { ptzPanSpeedSlowestToolStripMenuItem, ptzPanSpeedSlowToolStripMenuItem, ptzPanSpeedMiddleToolStripMenuItem, ptzPanSpeedFastToolStripMenuItem, ptzPanSpeedFastestToolStripMenuItem };
            ToolStripMenuItem[] ptzTiltSpeedMenuItems = new ToolStripMenuItem[] { ptzTiltSpeedSlowestToolStripMenuItem, ptzTiltSpeedSlowToolStripMenuItem, ptzTiltSpeedMiddleToolStripMenuItem, ptzTiltSpeedFastToolStripMenuItem, ptzTiltSpeedFastestToolStripMenuItem };

            // Exactly one pan speed item is checked: the one whose array position equals the
            // stored PTZSpeed value. The two click handlers rely on the same ordering.
            for (int speedLCnt = 0; speedLCnt < panSpeedMenuItems.Length; speedLCnt++)
            {
                if (speedLCnt == (int)m_currentLivePTZPanSpeed)
                {
                    panSpeedMenuItems[speedLCnt].Checked = true;
                }
                else
                {
                    panSpeedMenuItems[speedLCnt].Checked = false;
                }
            }

            // Tilt speed check marks follow the same position-equals-enum rule as pan speed.
            for (int ptzTiltSpeedLCnt = 0; ptzTiltSpeedLCnt < ptzTiltSpeedMenuItems.Length; ptzTiltSpeedLCnt++)
            {
                if (ptzTiltSpeedLCnt == (int)m_currentLivePTZTiltSpeed)
                {
                    ptzTiltSpeedMenuItems[ptzTiltSpeedLCnt].Checked = true;
                }
                else
                {
                    ptzTiltSpeedMenuItems[ptzTiltSpeedLCnt].Checked = false;
                }
            }

            // Dewell Level 
            ToolStripMenuItem[] dewellMenuItems = new ToolStripMenuItem[] { ptzDwellShortestToolStripMenuItem, ptzDwellShortToolStripMenuItem, ptzptzDwellMiddleToolStripMenuItem, ptzDwellLongToolStripMenuItem, ptzDwellLongestToolStripMenuItem };

            // The dwell level is shown the same way. Its enum value selects which of the five
            // dwell items is checked.
            for (int dewellCnt = 0; dewellCnt < dewellMenuItems.Length; dewellCnt++)
            {
                if (dewellCnt == (int)m_currentLivePTZDewellLevel)
                {
                    dewellMenuItems[dewellCnt].Checked = true;
                }
                else
                {
                    dewellMenuItems[dewellCnt].Checked = false;
                }
            }

            //Check Capability
            ptzPanSpeedToolStripMenuItem.Enabled = GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.Speed, 0, 0);
            ptzTiltSpeedFastestToolStripMenuItem.Enabled = GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.Speed, 0, 0);

            //Check Preset Support
            ToolStripMenuItem[] presetMenuItems = new ToolStripMenuItem[] {ptzPreset1ToolStripMenuItem, ptzPreset2ToolStripMenuItem, ptzPreset3ToolStripMenuItem,
                ptzPreset4ToolStripMenuItem, ptzPreset5ToolStripMenuItem, ptzPreset6ToolStripMenuItem, ptzPreset7ToolStripMenuItem, ptzPreset8ToolStripMenuItem,
                ptzPreset9ToolStripMenuItem, ptzPreset10ToolStripMenuItem, ptzPreset11ToolStripMenuItem,
                ptzPreset12ToolStripMenuItem, ptzPreset13ToolStripMenuItem, ptzPreset14ToolStripMenuItem, ptzPreset15ToolStripMenuItem, ptzPreset16ToolStripMenuItem};
            ToolStripMenuItem[] menuRecallPatrols = new ToolStripMenuItem[] { patzRecallPatrol1ToolStripMenuItem, patzRecallPatrol2ToolStripMenuItem, 
                patzRecallPatrol3ToolStripMenuItem, patzRecallPatrol4ToolStripMenuItem };
           
            for (int presetCnt = 0; presetCnt < presetMenuItems.Length; presetCnt++)
            {
                // Each of the 16 preset items is enabled from its own support query, with subType
                // set to the item's zero-based position.
                presetMenuItems[presetCnt].Enabled = GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.Preset, 
                    1, presetCnt);
            }

            for (int j = 0; j < menuRecallPatrols.Length; j++)
            {
                // The four recall patrol items are queried the same way, each using its position
                // as subType.
                menuRecallPatrols[j].Enabled = GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.Patrol,
                    2, j);
            }

            ptzAutoPanToolStripMenuItem.Enabled = GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 
                0, 3);

            //Check Aux Switch
            string[] auxStrs = new string[10];
            int selectedSDKIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);
            ToolStripMenuItem[] auxMenuItems = new ToolStripMenuItem[] { a1ToolStripMenuItem, a2ToolStripMenuItem, a3ToolStripMenuItem, a4ToolStripMenuItem, a5ToolStripMenuItem, a6ToolStripMenuItem, a7ToolStripMenuItem, a8ToolStripMenuItem, a9ToolStripMenuItem, a10ToolStripMenuItem };
            for (int auxCount = 0; auxCount < auxMenuItems.Length; auxCount++)
            {
                // Each of the ten aux items is enabled from its own support query. Every
                // GetIsPTZFeatureSupport call repeats the panel lookup for the selected SDK slot.
                auxMenuItems[auxCount].Enabled = GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.Aux,
                    0, auxCount);
            }

            VideoViewXml.VideoView videoView = null;
            VideoViewManager vvMan = null;
            ConnectionManager connMan = null;
            GetManagerBySelectedSDKInfo(out vvMan, out connMan);
            GetVideoViewBySelectedSDKInfo(out videoView);
            int cnt = videoView.Count;
            for (int panelIndex = 0; panelIndex < cnt; panelIndex++)
            {
                VideoViewXml.VideoPanel videoPanel = videoView.VideoPanels[panelIndex];
                if (videoPanel.SDKIndex == selectedSDKIndex)
                {
                    // Aux labels are refreshed only for the first panel bound to the selected SDK
                    // slot. If none matches, the items keep their previous text.
                    for (int auxCount2 = 0; auxCount2 < auxMenuItems.Length; auxCount2++)
                    {
                        auxStrs[auxCount2] = string.Empty;
                        // The camera and aux numbers are passed one-based. For example, auxCount2
                        // = 2 asks for aux 3, and an empty reply labels the item "A3".
                        connMan.GetPTZAuxName(selectedSDKIndex, videoPanel.CamIndex + 1, auxCount2 + 1, ref auxStrs[auxCount2]);
                        if (auxStrs[auxCount2] == string.Empty)
                        {
                            auxMenuItems[auxCount2].Text = "A" + (auxCount2 + 1).ToString();
                        }
                        else
                        {
                            auxMenuItems[auxCount2].Text = auxStrs[auxCount2];
                        }
                    }
                    break;
                }
            }
        }

        // PTZ Auto PAN
        private void ptzAutoPanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedSDKIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);
            if (m_selectedSDKInfo.selectedSDKType == SDKType.Live)
            {
                // The new check state is the inverse of whether auto pan is currently running on
                // the live or event connection. Other SDK types keep the current check state.
                ptzAutoPanToolStripMenuItem.Checked = !m_liveConnectionManager.GetIsPTZAutoPanStarted(selectedSDKIndex);
            }
            else if (m_selectedSDKInfo.selectedSDKType == SDKType.Event)
            {
                ptzAutoPanToolStripMenuItem.Checked = !m_eventConnectionManager.GetIsPTZAutoPanStarted(selectedSDKIndex);
            }

            VideoViewXml.VideoView videoView = null;
            VideoViewManager vvMan = null;
            ConnectionManager connMan = null;
            GetManagerBySelectedSDKInfo(out vvMan, out connMan);
            GetVideoViewBySelectedSDKInfo(out videoView);
            int cnt = videoView.Count;
            for (int panelIndex = 0; panelIndex < cnt; panelIndex++)
            {
                VideoViewXml.VideoPanel videoPanel = videoView.VideoPanels[panelIndex];
                if (videoPanel.SDKIndex == selectedSDKIndex && videoPanel.SiteID != String.Empty)
                {
                    // The check state is passed as the start or stop request together with the
                    // current pan speed, for the first panel with a site on the selected slot.
                    connMan.SetPTZToAutoPan(selectedSDKIndex, videoPanel.CamIndex, ptzAutoPanToolStripMenuItem.Checked, m_currentLivePTZPanSpeed);
                    break;
                }
            }
        }
        #endregion
    }
}
