/*
 * Updates the main form when a remote site connects or disconnects, and keeps the live site and
 * camera tree icons, spot-monitor panels and playback messages in step with connection state.
 * Connection events from the status manager call ChangeGUIWhenGlobalSiteIsConnected or
 * ChangeGUIWhenGlobalSiteIsDisconnected. These register or remove the site in the event indicator,
 * audio and switch controls, per-site rights, video quality and bookkeeping lists, then refresh
 * its tree icon through UpdateSiteSelectionTreeViewStatus. The disconnect path also drops the site
 * from the spot-event queue and calls HandleSpotEvent, so the next queued site can take over the
 * spot panels. State is shared through the form's manager fields, and the save-button image and
 * the reference-image list are guarded by lock objects.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;


using CommonClass;

using static VV.SDKContainer;

using GarraRex.Objects;
using CalroZa;

using MelveTix;
using LangTranslationLib;
using VV.Properties;
using VideoViewXml;

using GlobalEventIndicatorCtrl;
using FenriNia;
using EventStatus = FenriNia.FenriNia.EventStatus;

namespace VV
{
    public partial class MainForm
    {
        /// <summary>
        /// Undoes what ChangeGUIWhenGlobalSiteIsConnected set up for one site. It logs the
        /// disconnect, removes the site from every per-site list and control, and hides site-only
        /// toolbar items once nothing is left connected. It also asks a settings page on the site's
        /// address to disconnect. siteID is used as a numeric string, since several steps pass it
        /// through Convert.ToInt32.
        /// </summary>
        private void ChangeGUIWhenGlobalSiteIsDisconnected( string siteID )
        {
            // While the application is closing, the whole GUI update is skipped.
            if ( m_isClosingApplication )
            {
                return;
            }
            // An empty ID is only logged, and the method carries on with it.
            if ( siteID == "" )
            {
                AsyncLogWriter.logError( this,
                    "No siteID in ChangeGUIWhenGlobalSiteIsDisconnected" );
            }

            // The disconnect is logged with an empty detail string before any state is removed.
            m_ic.LogUserConnection( siteID, UserConnectionState.Disconnected,
                "" );
            // The null check allows the video-comment list not to exist yet, and the Contains test
            // makes this step do nothing for sites that never supported comments.
            if ( m_supportVideoCommentSiteList != null &&
                 m_supportVideoCommentSiteList.Contains( siteID ) )
            {
                m_supportVideoCommentSiteList.Remove( siteID );
            }

            // A SiteEventInfo with only siteID filled in identifies the entry to remove, mirroring
            // the addSiteEventInfo call in the connect path.
            GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo GEICSiteInfo1 =
                new GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo();
            GEICSiteInfo1.siteID = siteID;
            globalEventIndicatorCtrl.removeSiteEventInfo( GEICSiteInfo1 );

            // The audio and switch controls each drop the site by its ID, the reverse of their
            // AddSiteToList calls on connect.
            audioCtrl.RemoveSiteFromList( siteID );
            switchCtrl.RemoveSiteFromList( siteID );

            m_siteUserControlRights.RemoveSiteUserRights( siteID );

            // A remote event log window showing this site is hidden and its site ID cleared, so it
            // no longer points at the gone site. Windows showing other sites stay as they are
            // here.
            if ( m_remoteEventLogForm != null &&
                 m_remoteEventLogForm.m_siteId == siteID )
            {
                m_remoteEventLogForm.Visible = false;
                m_remoteEventLogForm.m_siteId = "";
            }
            if ( m_remoteEventLogTVTN9000Form != null &&
                 m_remoteEventLogTVTN9000Form.m_siteId == siteID )
            {
                m_remoteEventLogTVTN9000Form.Visible = false;
                m_remoteEventLogTVTN9000Form.m_siteId = "";
            }
            // When the connected-site count is zero or less, both log windows are hidden, the site
            // status bar and every site-specific menu item are hidden or disabled, and the site
            // label reads the translated "No site". Otherwise the remote-setting button stays
            // visible for the remaining sites.
            if ( m_connectionStatusManager.GetNumOfSiteIsConnected( ) <= 0 )
            {
                if ( m_remoteEventLogForm != null )
                {
                    m_remoteEventLogForm.Visible = false;
                }
                if ( m_remoteEventLogTVTN9000Form != null )
                {
                    m_remoteEventLogTVTN9000Form.Visible = false;
                }
                eventServerLogToolStripMenuItem.Enabled = false;

                // site status bar
                recordingStatusCheckBox.Visible = false;
                toolStripButtonSiteRec.Visible = false;
                armScheduleStatusCheckBox.Visible = false;
                toolStripButtonSiteArmDisarm.Visible = false;
                armDisarmStatusBtn.Visible = false;
                securitySwitchStatusBtn.Visible = false;
                toolStripButtonSiteSecuritySwitch.Visible = false;

                systemInfoSiteNameLbl.Text = LangTranslator.Translate( "No site" );
                toolStripLabelSelectedSiteName.Visible = false;
                toolStripSeparatorSiteInfo.Visible = false;
                siteRemoteSettingBtn.Visible = false;
                remoteSiteSettingsToolStripMenuItem.Enabled = false;
                siteSettingsToolStripButton.Visible = false;
                siteSearchDataToolStripMenuItem.Enabled = false;
                sitePlaybackToolStripMenuItem.Enabled = false;
                siteBackupToolStripMenuItem.Enabled = false;
                eventSuspensionSettingsToolStripMenuItem.Enabled = false;
                Cursor = Cursors.Default;
            }
            else
            {
                siteRemoteSettingBtn.Visible = true;
            }
            // If the disconnected site is the selected one, its settings entries are disabled even
            // when other sites are still connected. IDs are compared as integers, so "007" matches
            // "7". The empty check keeps Convert.ToInt32 from running when no site is selected.
            if ( m_connectionStatusManager.SelectedSiteID != "" 
                && Convert.ToInt32( m_connectionStatusManager.SelectedSiteID ) == Convert.ToInt32( siteID ) )
            {
                siteRemoteSettingBtn.Enabled = false;
                remoteSiteSettingsToolStripMenuItem.Enabled = false;
                eventSuspensionSettingsToolStripMenuItem.Enabled = false;
                siteSettingsToolStripButton.Visible = false;
            }
            // The site's video-quality entry added on connect is removed, and its tree icon is
            // refreshed, which by now shows the disconnected or error image.
            m_siteVideoQualityManager.RemoveVideoQuality( siteID );
            UpdateSiteSelectionTreeViewStatus( siteID );

            
            m_globalConnectionManager.GetIsASiteConnectionError(siteID);
            // The site leaves the dialback list. If dialback is enabled and no standby is running,
            // standby is started again.
            DialbackConnectionManager.RemoveDialbackSite( siteID );

            if ( !DialbackConnectionManager.IsStandbyAtTheMoment && m_isDialbackEnabled )
            {
                StartDialbackStandby( false );
            }
            // The address lookup and settings-page disconnect below need the site's tree object,
            // so they are skipped when the site is no longer in the tree.
            SiteObj siteObj =
                       m_siteTreeViewManager.GetSiteObjectBySiteID(
                           siteID );
            if ( siteObj != null )
            {
                bool isResolved = true;
                string soureLinkIP = "";
                int soureLinkPort = 0;

                // The site's address is resolved in one of two ways. For a dialback site, the
                // slink SDK resolves siteObj.Phone into an IP and a short port. For other sites,
                // the connection manager returns the IP and port currently in use. An empty IP, a
                // zero port or any exception leaves isResolved false.
                try
                {
                    // get the IP and port
                    if ( DialbackConnectionManager.IsDialbackSite( siteID ) )
                    {
                        short iPort = 0;

                        // AddSlinkSDK runs first so the SDK field used on the next line is in
                        // place.
                        AddSlinkSDK( );
                        m_axGarraRex_Slink_SDL.TS_resolve_slink( siteObj.Phone,
                                                            ref soureLinkIP,
                                                            ref iPort );
                        soureLinkPort = iPort;
                        if ( soureLinkIP == "" || soureLinkPort == 0 )
                        {
                            isResolved = false;
                        }
                    }
                    else
                    {
                        m_globalConnectionManager.GetCurrConnectedIpAndPort(
                            siteID, ref soureLinkIP, ref soureLinkPort );
                    }
                }
                catch ( System.Exception )
                {
                    isResolved = false;
                }
                // The settings page is told to disconnect only when the address was resolved and
                // either no settings page is open (ID 0) or the open one belongs to this site. For
                // example, with page ID 12, disconnecting site "12" sends the request and site "7"
                // does not. Any exception from the request is ignored.
                if ( isResolved )
                {
                    try
                    {
                        if ( m_currentOpeningSettingPageSiteID == 0 ||
                            m_currentOpeningSettingPageSiteID ==
                            Convert.ToInt32( siteID ) )
                        {
                            RC_request_method( "Java Remote Setting Ultilties",
                            "DisconnectSiteForJavaSettingsPage",
                            new string[] { soureLinkIP,
                                         soureLinkPort.ToString( ) });
                        }
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // For server sites whose Phone is not a plain IP but is recognised as a link
                    // address, the serial number is passed to the slink manager. Exceptions are
                    // logged and do not stop the rest of the teardown.
                    if ( siteObj.siteType == SiteType.SERVER &&
                        !EnvironmentManager.IsValidIP( siteObj.Phone ) &&
                        CalroZa.EnvironmentManager.IsSureLinkAddr(
                            siteObj.Phone ) )
                    {
                        m_slinkManager.updateSerial( siteObj.Phone,
                                                     siteObj.Serial_Num );
                    }
                }
                catch ( System.Exception er )
                {
                    AsyncLogWriter.logCatch( this, er );
                }
            }
            // if no other site is connected, disconnect all site shortcut
            // button is hidden
            bool isAnySiteConnected = m_globalConnectionManager.
                GetIsAnySiteConnected( );
            // Sites waiting to redial keep the disconnect-all button visible even when no site is
            // connected any more.
            bool isAnySiteNeedToRedial = m_liveConnectionManager.
                GetIsAnySiteNeedToRedial( );
            disconnectAllToolStripButton.Visible = ( isAnySiteConnected ||
                                                     isAnySiteNeedToRedial );

            // if no site is connected, createbackup shortcut button is grayed
            m_saveVideoViewBtn.Enabled = ( m_liveConnectionManager.
                                            GetIsAnySiteConnected( ) );

			// Update save view button image
            int i;
            // When the button is disabled, the dimmed image is produced from the same resource.
            // m_lockImage serialises this assignment with the identical one in the connect path.
            lock ( m_lockImage )
            {
                m_saveVideoViewBtn.BackgroundImage =
                    m_saveVideoViewBtn.Enabled ? Resources.save_48x48 :
                                   CalroZa.EnvironmentManager.ConvertToDim( Resources.save_48x48 );
                
            }
            // This site's queued spot event is dropped first, so HandleSpotEvent looks only at
            // whatever is queued next.
            m_spotEventManager.RemoveQueuedSiteInfo(
                        Convert.ToInt32( siteID ) );
            HandleSpotEvent( );
            // Entries for this site are removed while holding the timer lock. After each RemoveAt,
            // i is set to -1, so the loop's i++ restarts the scan at index 0. For example, with
            // site IDs [3,5,3] and siteID "3", index 0 is removed, the scan restarts on [5,3] and
            // removes index 1, leaving [5].
            lock ( m_lockGetReferenceImageTimer )
            {
                for ( i = 0;i < m_getReferenceImageToDBAsRefList.Count; i++ )
                {
                    if ( Convert.ToInt32( m_getReferenceImageToDBAsRefList[ i ].
                        siteID ) ==
                        Convert.ToInt32( siteID ) )
                    {
                        m_getReferenceImageToDBAsRefList.RemoveAt( i );
                        i = -1;
                    }
                }
            }
            // Idle-time and new-site bookkeeping is skipped for an empty ID. Any exception here is
            // swallowed, so the remaining cleanup still runs.
            try
            {
                if ( !string.IsNullOrEmpty( siteID ) )
                {
                    m_remoteSiteIdleTimeManager.RemoveSiteIdleTime(
                        Convert.ToInt32( siteID ) );
                }
            }
            catch
            {
            }

            try
            {
                if ( !string.IsNullOrEmpty( siteID ) )
                {
                    if ( m_newSiteIdList.Contains( Convert.ToInt32( siteID ) ) )
                    {
                        m_newSiteIdList.Remove( Convert.ToInt32( siteID ) );
                    }
                }
            }
            catch
            {
            }
            // Pending global-setting requests for the site are dropped under their own lock, with
            // the ID compared as an integer.
            lock ( m_lockReuestGlobalSettingList )
            {
                if ( m_requestGlobalSettingList.Contains(
                    Convert.ToInt32( siteID ) ) )
                {
                    m_requestGlobalSettingList.Remove(
                        Convert.ToInt32( siteID ) );
                }
            }
            // Stop followed by Start restarts the associated-camera delay timer's interval from
            // zero. Several disconnects close together therefore keep pushing its tick back.
            m_delayAssociatedCamTimer.Stop( );
            m_delayAssociatedCamTimer.Start( );
        }
        /// <summary>
        /// Takes the next queued site from the spot event manager and acts only if one is queued
        /// (not -1) and it differs from the site shown now. In a spot view, each spot panel is
        /// pointed at the next unused event-associated camera of that site. In any other view,
        /// nothing is connected; a temporary message lists the associated cameras instead.
        /// </summary>
        private void HandleSpotEvent( )
        {
            int currentSiteID = m_spotEventManager.CurrentSiteID;
            int siteID = m_spotEventManager.GetQueuedSiteInfo( );
            if ( ( siteID != -1 ) && ( currentSiteID != siteID ) )
            {
                // The array holds one flag per camera index, true where the camera is associated
                // with the event.
                bool[] isAssociatedCamIndexArray =
                    m_globalConnectionManager.GetAssociatedCamList(
                                            siteID.ToString( ) );
                VideoView videoView =
                    m_liveVideoViewManager.GetCurrentVideoView( );
                List<RequestSDKConnection> requestList =
                    new List<RequestSDKConnection>( );
                int itemCount = 0;
                int camIndex = 0;

                // Spot panels are filled in panel order. itemCount is how many panels have been
                // assigned, and the inner loop picks the itemCount-th true flag, with camIndex
                // counting the true flags passed. With flags [F,T,F,T] and two spot panels, the
                // first gets camera 1 and the second skips camera 1 to get camera 3. A third spot
                // panel finds no match and keeps its current camera.
                if ( videoView.IsSpot )
                {
                    for ( int i = 0; i < videoView.Count; i++ )
                    {
                        if ( videoView.VideoPanels[ i ].IsSpot )
                        {
                            camIndex = 0;
                            for ( int j = 0;
                                    j < isAssociatedCamIndexArray.Length; j++ )
                            {
                                if ( isAssociatedCamIndexArray[ j ] )
                                {
                                    if ( itemCount == camIndex )
                                    {
                                        // update video view manager
                                        RequestSDKConnection requestConn =
                                                        new RequestSDKConnection( );                                        
                                        // The request pairs the panel's SDK index with the new
                                        // site and camera. The panel model is set to the same
                                        // values, so the redraw below matches what is connected.
                                        requestConn.SDKIndex =
                                            videoView.VideoPanels[ i ].
                                                                    SDKIndex;
                                        requestConn.SiteID =
                                            siteID.ToString( );
                                        requestConn.CamIndex = j;
                                        requestList.Add( requestConn );

                                        videoView.VideoPanels[ i ].SiteID
                                            = siteID.ToString( );
                                        videoView.VideoPanels[ i ].CamIndex =
                                                                        j;
                                        itemCount++;
                                        break;
                                    }
                                    else
                                    {
                                        camIndex++;
                                    }
                                }
                            }
                            // set isStopSequentialTemp to true
                            m_liveVideoViewManager.SetIsStopSequentialTemp(
                                                videoView.VideoPanels[ i ].
                                                            SDKIndex, true );
                        }
                    }
                    // Cameras are connected in one batch and the view is redrawn only if at least
                    // one panel was reassigned. Spot views return here either way.
                    if ( requestList.Count > 0 )
                    {
                        m_liveConnectionManager.ConnectCamerasByList(
                            requestList, true );
                        m_liveVideoViewManager.DrawVideoView( videoView );
                    }
                    return;
                }
                else
                {
                    // For a non-spot view, associated cameras are listed 1-based and comma
                    // separated. For example, flags at indices 0 and 2 give "1,3,", and the
                    // trailing comma is trimmed to "1,3".
                    int numOfCam =
                        m_siteTreeViewManager.GetMaxNumOfCam(
                                    siteID.ToString( ) );
                    int numOfEventCam = 0;
                    string eventCamList = "";

                    for ( int i = 0; i < isAssociatedCamIndexArray.Length;
                                                                        i++ )
                    {
                        if ( isAssociatedCamIndexArray[ i ] )
                        {
                            eventCamList += ( i + 1 ).ToString( ) + ",";
                            numOfEventCam++;
                        }
                    }
                    // The message appears only when some but not all cameras are associated,
                    // checked against both the global maximum and this site's camera count. With
                    // 16 cameras and all 16 flagged, nothing is shown.
                    if ( ( numOfEventCam > 0 ) &&
                         ( numOfEventCam != Global.MAX_NUM_OF_CAMERA ) &&
                         ( numOfEventCam != numOfCam ) )
                    {
                        if ( eventCamList.Length > 0 )
                        {
                            eventCamList =
                            eventCamList.Substring( 0,
                                        eventCamList.Length - 1 );
                        }

                        string siteName = m_siteTreeViewManager.GetSiteName(
                                                                siteID.ToString( ) );
                                                                
                        // The box is placed over the main form's bounds and tells the user to
                        // clear the event to see the other cameras.
                        AutoHideMessageBox msgBox = new AutoHideMessageBox(
                            base.Location,
                            base.Size,
                            LangTranslator.Translate(
                                            "Event associated cameras" ),
                            ( siteName + ":" +
                            LangTranslator.Translate(
                            "Show only:" ) + " " +
                            LangTranslator.Translate( "CAM" ) + " " +
                            eventCamList + "\r\n\r\n" +
                            LangTranslator.Translate(
                                       "To show other cameras, please clear the event." ) ),
                            5,
                            false
                            );
                        msgBox.Show( );

                        
                    }
                }
            }
        }
        // find the site/cam tree view node and set the corresponding image
        // index
        private void UpdateFullSiteAndCamSelectionTreeViewStatus( )
        {
            // Walks every top-level node, each site node under it and each camera node under that.
            // Site nodes use the same image precedence as UpdateSiteSelectionTreeViewStatus.
            // Camera nodes show only the connecting, connected or default image, never an event or
            // error image.
            for ( int i = 0;i < liveSiteSelectionTreeViewTreeView.Nodes.Count;
                                                                        i++ )
            {
                for ( int j = 0;
                      j < liveSiteSelectionTreeViewTreeView.Nodes[ i ].
                                                        Nodes.Count;j++ )
                {
                    // The site ID is taken from the node's Tag, so every second-level node's Tag
                    // must be something GetSiteID accepts.
                    string siteID = m_siteTreeViewManager.GetSiteID(  
                        liveSiteSelectionTreeViewTreeView.Nodes[ i ]  
                        .Nodes[j].Tag);
                    EventStatus eventStatus = EventStatus.Normal;
                    bool isConnecting = false;
                    bool isConnected = false;
                    bool isConnectionError = false;
                    bool isEventExisted = false;

                    // Connecting is queried only when the site is not connected, so at most one of
                    // the two flags is true. Event status is read only for connecting or connected
                    // sites, with Normal and Uninstalled both counting as no event. The error flag
                    // is read only for sites that are neither connecting nor connected.
                    isConnected = m_globalConnectionManager.
                        GetIsASiteConnected( siteID );
                    if ( !isConnected )
                    {
                        isConnecting = m_globalConnectionManager.
                            GetIsASiteConnecting( siteID );
                    }

                    if ( ( isConnecting == true ) || ( isConnected == true ) )
                    {
                        eventStatus = m_globalConnectionManager.
                            GetCurrentHighestEventStatusInASite( siteID );
                        isEventExisted =
                            ( eventStatus != EventStatus.Normal ) &&
                            eventStatus != EventStatus.Uninstalled;
                    }
                    else
                    {
                        isConnectionError = m_globalConnectionManager.
                                GetIsASiteConnectionError( siteID );
                    }
                    SiteType siteType = m_siteTreeViewManager.
                                        GetSiteTypeBySiteID( siteID );
                    int imageIndex =
                        m_siteTreeViewManager.GetSelectionCamImage(
                        1, siteType );
                    // Image precedence is: event (5), then connecting (4), connected (2),
                    // connection error (6), else the default (1). Each is looked up for the site's
                    // type.
                    if ( isEventExisted )
                    {
                        imageIndex =
                            m_siteTreeViewManager.GetSelectionCamImage(
                            5,
                            siteType );
                    }
                    else if ( isConnecting )
                    {
                        imageIndex =
                            m_siteTreeViewManager.GetSelectionCamImage(
                            4, siteType );
                    }
                    else if ( isConnected )
                    {
                        imageIndex =
                            m_siteTreeViewManager.GetSelectionCamImage(
                            2, siteType );
                    }
                    else if ( isConnectionError )
                    {
                        imageIndex =
                            m_siteTreeViewManager.GetSelectionCamImage(
                            6, siteType );
                    }
                    liveSiteSelectionTreeViewTreeView.Nodes[ i ].Nodes[ j ].ImageIndex =
                                imageIndex;
                    liveSiteSelectionTreeViewTreeView.Nodes[ i ].Nodes[ j ].SelectedImageIndex =
                                imageIndex;

                    for ( int k = 0; k <
                        liveSiteSelectionTreeViewTreeView.Nodes[ i ].
                              Nodes[ j ].Nodes.Count; k++ )
                    {
                        // Camera state is looked up by the index GetActualCameraIndex returns for
                        // child position k, not by k itself.
                        int actualCameraIndex =
                            m_siteTreeViewManager.GetActualCameraIndex(
                                                    siteID, k );
                        // isConnecting is reset for each camera, so a value left by the site or
                        // the previous camera cannot carry over.
                        isConnecting = false;
                        isConnected =
                            m_globalConnectionManager.GetIsACamConnected(
                            siteID, actualCameraIndex );
                        if ( !isConnected )
                        {
                            isConnecting =
                                m_globalConnectionManager.
                                            GetIsACamConnecting( siteID,
                                            actualCameraIndex ); 
                        }                        
                        siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(
                                                        siteID );
                        imageIndex = m_siteTreeViewManager.
                                    GetSelectionCamImage(
                                    1, siteType );
                        if ( isConnecting )
                        {
                            imageIndex = m_siteTreeViewManager.
                                        GetSelectionCamImage(
                                        4, siteType );
                        }
                        else if ( isConnected )
                        {
                            imageIndex = m_siteTreeViewManager.
                                        GetSelectionCamImage(
                                        2, siteType );
                        }
                        liveSiteSelectionTreeViewTreeView.Nodes[ i ].
                            Nodes[ j ].Nodes[ k ].ImageIndex = imageIndex;
                        liveSiteSelectionTreeViewTreeView.Nodes[ i ].
                            Nodes[ j ].Nodes[ k ].SelectedImageIndex = imageIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the icon of one camera under one site. Its state is read once before the walk.
        /// The walk stops after the first site node whose ID matches as an integer, and updates
        /// each child whose actual camera index equals camIndex. There is no InvokeRequired check
        /// here, so it has to be called on the UI thread that owns the tree.
        /// </summary>
        private void UpdateCamSelectionTreeViewStatus( string siteID,
                                                       int camIndex )
        {
            bool isConnecting = false;
            bool isConnected = false;

            isConnected = m_globalConnectionManager.GetIsACamConnected(
                                                            siteID, camIndex );
            if ( !isConnected )
            {
                isConnecting = m_globalConnectionManager.GetIsACamConnecting(
                                                            siteID, camIndex );
            }
            
            // isUpdated carries the inner loop's break out to the outer loop, so only the first
            // matching site node is touched.
            bool isUpdated = false;
            for ( int i = 0; i < liveSiteSelectionTreeViewTreeView.Nodes.Count;
                                                                        i++ )
            {
                for ( int j = 0;j <
                      liveSiteSelectionTreeViewTreeView.Nodes[ i ].Nodes.Count; j++ )
                {
                    if ( Convert.ToInt32( m_siteTreeViewManager.GetSiteID(  
                        liveSiteSelectionTreeViewTreeView.Nodes[ i ]
                        .Nodes[ j ].Tag ) ) ==
                        Convert.ToInt32( siteID ) )
                    {
                        for ( int k = 0;k <
                            liveSiteSelectionTreeViewTreeView.Nodes[ i ].
                                  Nodes[ j ].Nodes.Count; k++ )
                        {
                            if ( m_siteTreeViewManager.
                                    GetActualCameraIndex( siteID, k ) ==
                                                                    camIndex )
                            {
                                SiteType siteType = m_siteTreeViewManager.
                                                        GetSiteTypeBySiteID(
                                                        siteID );
                                int imageIndex = m_siteTreeViewManager.
                                            GetSelectionCamImage(
                                             1, siteType );

                                if ( isConnecting )
                                {
                                    imageIndex = m_siteTreeViewManager.
                                                GetSelectionCamImage(
                                                4, siteType );
                                }
                                else if ( isConnected )
                                {
                                    imageIndex = m_siteTreeViewManager.
                                        GetSelectionCamImage(
                                         2, siteType );
                                }
                                liveSiteSelectionTreeViewTreeView.Nodes[ i ].
                                    Nodes[ j ].Nodes[ k ].ImageIndex =
                                    imageIndex;
                                liveSiteSelectionTreeViewTreeView.Nodes[ i ].
                                    Nodes[ j ].Nodes[ k ].SelectedImageIndex =
                                    imageIndex;
                            }
                        }
                        isUpdated = true;
                        break;
                    }
                }
                if ( isUpdated )
                {
                    break;
                }
            }
        }
        // find the site tree view node and set the corresponding image index
        private void UpdateSiteSelectionTreeViewStatus( string siteID )
        {
            // When called off the UI thread, the call is re-posted with BeginInvoke and this call
            // returns at once without waiting for the update.
            if ( InvokeRequired )
            {
                BeginInvoke(
                    new UpdateLiveTreeViewDelegate(
                    UpdateSiteSelectionTreeViewStatus ), new Object[]{
                    siteID } );
                return;
            }
            // The site's state is worked out once before the tree walk, using the same rules as
            // the full refresh.
            EventStatus eventStatus = EventStatus.Normal;
            bool isConnecting = false;
            bool isConnected = false;
            bool isConnectionError = false;
            bool isEventExisted = false;

            isConnected = m_globalConnectionManager.GetIsASiteConnected(
                    siteID );
            if ( !isConnected )
            {
                isConnecting = m_globalConnectionManager.
                    GetIsASiteConnecting( siteID );
            }
            if ( ( isConnecting == true ) || ( isConnected == true ) )
            {
                eventStatus = m_globalConnectionManager.
                    GetCurrentHighestEventStatusInASite( siteID );
                isEventExisted = ( eventStatus != EventStatus.Normal )
                    && ( eventStatus != EventStatus.Uninstalled );
            }
            else
            {
                isConnectionError = m_globalConnectionManager.
                        GetIsASiteConnectionError( siteID );
            }
            bool isUpdated = false;
            for ( int i = 0; i < liveSiteSelectionTreeViewTreeView.Nodes.Count;
                                                                        i++ )
            {
                for ( int j = 0;
                    j < liveSiteSelectionTreeViewTreeView.Nodes[ i ].Nodes.Count;
                    j++ )
                {
                    // IDs are compared numerically, so a node ID "007" matches siteID "7". A
                    // non-numeric ID makes Convert.ToInt32 throw FormatException.
                    if ( Convert.ToInt32( m_siteTreeViewManager.GetSiteID(  
                        liveSiteSelectionTreeViewTreeView.Nodes[ i ]  
                        .Nodes[ j ].Tag ) ) ==
                        Convert.ToInt32( siteID ) )
                    {
                        SiteType siteType = m_siteTreeViewManager.
                                                GetSiteTypeBySiteID( siteID );
                        int imageIndex = m_siteTreeViewManager.
                                                GetSelectionCamImage(
                                                1,
                                                siteType );
                        // Event state wins over connection state, so a connected site with an
                        // active event shows the event image.
                        if ( isEventExisted )
                        {
                            imageIndex = m_siteTreeViewManager.
                                                GetSelectionCamImage(
                            5, siteType );
                        }
                        else if ( isConnecting )
                        {
                            imageIndex = m_siteTreeViewManager.
                                                GetSelectionCamImage(
                                4, siteType );
                        }
                        else if ( isConnected )
                        {
                            imageIndex = m_siteTreeViewManager.
                                                GetSelectionCamImage(
                                2, siteType );
                        }
                        else if ( isConnectionError )
                        {
                            imageIndex = m_siteTreeViewManager.
                                                GetSelectionCamImage(
                                6, siteType );
                        }
                        liveSiteSelectionTreeViewTreeView.Nodes[ i ].
                                Nodes[ j ].ImageIndex = imageIndex;
                        liveSiteSelectionTreeViewTreeView.Nodes[ i ].
                                Nodes[ j ].SelectedImageIndex = imageIndex;
                        isUpdated = true;
                        break;
                    }
                }
                if ( isUpdated )
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Sets up the GUI for a site that has just connected. It logs the connection, registers
        /// the site with the event indicator, audio and switch controls, and enables menu items
        /// according to user and site rights. It then refreshes the tree icon and video overlays
        /// and starts the PTZ driver download. Like the disconnect path, it does nothing while the
        /// application is closing.
        /// </summary>
        private void ChangeGUIWhenGlobalSiteIsConnected( string siteID )
        {
            if ( m_isClosingApplication )
            {
                return;
            }
            // The connection is logged as Connecting, with its type (dialback or direct) taken
            // from the dialback manager's site list.
            if ( DialbackConnectionManager.IsDialbackSite( siteID ) )
            {
                m_ic.LogUserConnection( siteID,
                                        UserConnectionState.Connecting,
                                        UserConnectionType.Dialback, "" );
            }
            else
            {
                m_ic.LogUserConnection( siteID,
                                        UserConnectionState.Connecting,
                                        UserConnectionType.Direct, "" );
            }

            GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo GEICSiteInfo1 =
                new GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo();
            GEICSiteInfo1.siteID = siteID;
            globalEventIndicatorCtrl.addSiteEventInfo( GEICSiteInfo1 );

            // The audio right starts as the site's Audio group right. For transmitter types other
            // than the DVR and digital encoder, it also requires the built-in audio feature, so it
            // ends true only when both hold.
            AudioSettings audioSettings = m_globalConnectionManager.
                GetAudioSettings( siteID );
            bool supportAudioControlRight = m_siteUserControlRights.
                GetGroupRight( siteID, GroupRights.Audio );

            // Check if the site is a DVR or digital encoder,
            // if it is not, check if built-in audio feature is supported
            TxerTypes txerType = m_siteTreeViewManager.
                                    GetTxerTypeBySiteID( siteID );

            if ( txerType != TxerTypes.GarraRex_DVR &&
                 txerType != TxerTypes.GarraRex_DigEnc )
            {
                supportAudioControlRight &= m_globalConnectionManager.
                    GetIsSupportFeature( siteID, FeatureList.GetFeatureCode(
                     FeatureList.VideoAndAudioFeature.SupportBuiltInAudio ) );
            }
            // Each bool array from audioSettings is cloned, so the audio control holds its own
            // arrays and later changes on either side are not shared.
            audioCtrl.AddSiteToList( siteID,
                m_siteTreeViewManager.GetSiteName( siteID ),
                audioSettings.maxAudioChannel,
                audioSettings.maxPAChannel,
                50,
                audioSettings.isPAUsingByOthers,
                supportAudioControlRight,
                ( bool[] )audioSettings.audioReceptionInstalled.Clone( ),
                ( bool[] )audioSettings.audioReceptionInternal.Clone( ),
                ( bool[] )audioSettings.audioReceptionExternal.Clone( ),
                ( bool[] )audioSettings.paInstalled.Clone( ),
                ( bool[] )audioSettings.paInternal.Clone( ),
                ( bool[] )audioSettings.paExternal.Clone( ),
                ( bool[] )audioSettings.paQualityHigh.Clone( ),
                audioSettings.paEnable );

            //sureSIGHTVV - remote event log need to check this right
            eventServerLogToolStripMenuItem.Enabled =
                ( m_databaseUserControlRights.IsAllowPlaybackAndLog( ) &&
                m_siteUserControlRights.GetGroupRight( siteID,
                                    GroupRights.Playback ) );

            // Search data is offered when the site supports at least one of POS, POS
            // access-control or video-comment data.
            siteSearchDataToolStripMenuItem.Enabled = GetIsSupportPOSData( siteID ) ||
                                                GetIsSupportPOSAccessCtrlData( siteID ) ||
                                                GetIsSupportVideoCommentData( siteID );
            searchDataToolStripMenuItem.Text =
                LangTranslator.Translate( "Search data..." );
            // Playback and backup each need both the database user's permission and the matching
            // site group right.
            sitePlaybackToolStripMenuItem.Enabled =
                ( m_databaseUserControlRights.IsAllowPlaybackAndLog( ) &&
                m_siteUserControlRights.GetGroupRight( siteID,
                                        GroupRights.Playback ) );
            siteBackupToolStripMenuItem.Enabled =
                ( m_databaseUserControlRights.IsAllowBackup( ) &&
                m_siteUserControlRights.GetGroupRight( siteID,
                                        GroupRights.VideoBackup ) );

            // sureSIGHTVV - arm/disarm and security switch
            bool isArmed = false, isAdvArming = false;
            // Arm/disarm and security-switch states come back through ref parameters and are shown
            // in the status bar before the site joins the switch control's list.
            m_globalConnectionManager.GetArmDisarmStatus( siteID, ref isArmed,
                                                    ref isAdvArming );
            UpdateArmDisarmStatus( siteID, isArmed, isAdvArming );
            bool isSecurityOn = false, isAdvSecuritySwitching = false;
            m_globalConnectionManager.GetSecuritySwitchStatus( siteID,
                                                                ref isSecurityOn,
                                                                ref isAdvSecuritySwitching );
            UpdateSecuritySwitchStatus( siteID, isSecurityOn,
                                        isAdvSecuritySwitching );
            switchCtrl.AddSiteToList( siteID,
                m_siteTreeViewManager.GetSiteName( siteID ) );

            //sureSIGHTVV - settings
            if ( m_databaseUserControlRights.IsAllowSettings( ) &&
                    m_siteUserControlRights.GetGroupRight( siteID,
                                        GroupRights.SystemSetting ) )
            {
                eventSuspensionSettingsToolStripMenuItem.Enabled = true;
            }
            else
            {
                eventSuspensionSettingsToolStripMenuItem.Enabled = false;
            }
            // The remote-settings buttons depend only on the database user's settings permission.
            // Event suspension settings above also need the site's SystemSetting right.
            if ( m_databaseUserControlRights.IsAllowSettings( ) )
            {
                siteRemoteSettingBtn.Enabled = true;
                remoteSiteSettingsToolStripMenuItem.Enabled = true;                
                siteSettingsToolStripButton.Enabled = true;
            }
            else
            {
                siteRemoteSettingBtn.Enabled = false;                
                remoteSiteSettingsToolStripMenuItem.Enabled = false;
                siteSettingsToolStripButton.Enabled = false;
            }

            // The tree icon, video-quality entry and on-video text and OSD are refreshed after the
            // rights above have been applied.
            UpdateSiteSelectionTreeViewStatus( siteID );

            m_siteVideoQualityManager.AddVideoQuality( siteID,
                                                       m_currentVideoQuality );
            UpdateDisplayTextOnTheVideo( );
            UpdateDisplayOSDOnTheVideo( );

            // With the site map enabled and not driven by the video view, the map viewer switches
            // to this site.
            if ( m_isSiteMapEnabled && !m_isShowSiteMapByVideoView &&
                 m_siteMapViewerForm != null )
            {
                 m_siteMapViewerForm.ShowSiteMapViewerFormBySiteID( siteID );
            }
            // Standby is restarted only for dialback sites, only when none is running, and only
            // when dialback is enabled.
            if ( DialbackConnectionManager.IsDialbackSite( siteID ) &&
                 !DialbackConnectionManager.IsStandbyAtTheMoment &&
                                                       m_isDialbackEnabled )
            {
                StartDialbackStandby( false );
            }
            UpdateTempThroughput( );
            // Unlike the disconnect path, sites waiting to redial are not counted here.
            disconnectAllToolStripButton.Visible = m_globalConnectionManager.GetIsAnySiteConnected( );

            // if at least one site is connected, createbackup shortcut button
            // is enabled.
            m_saveVideoViewBtn.Enabled = ( m_liveConnectionManager.
                                                GetIsAnySiteConnected( ) );

            // Update save view button image
            lock ( m_lockImage )
            {
                m_saveVideoViewBtn.BackgroundImage =
                    m_saveVideoViewBtn.Enabled ? Resources.save_48x48 :
                                   CalroZa.EnvironmentManager.ConvertToDim( Resources.save_48x48 );
            }
            m_liveVideoViewManager.SetEnableShowDigitalPTZIcon(
                        m_enableShowDigitalPTZIcon );
            m_eventVideoViewManager.SetEnableShowDigitalPTZIcon(
                        m_enableShowDigitalPTZIcon );
            UpdateShowingSpotControlIcon( );

            try
            {
                // Each site gets its own download folder under the common documents path, named by
                // the site ID padded to eight digits; for example "42" becomes "00000042". Folder
                // creation or download errors are logged and do not stop the rest of the setup.
                string strDLDir = m_commonDocumentsPath + Path.DirectorySeparatorChar + "sureSIGHTVV" +
                                  Path.DirectorySeparatorChar + "ptz_driver_download_path" + Path.DirectorySeparatorChar +
                                  siteID.PadLeft( 8, '0' );
                if ( !System.IO.Directory.Exists( strDLDir ) )
                {
                    System.IO.Directory.CreateDirectory( strDLDir );
                }

                m_globalConnectionManager.DownloadPTZDriver( siteID, strDLDir );
            }
            catch ( System.Exception er )
            {
                AsyncLogWriter.logCatch( this, er );
            }

            // The associated-camera change handler is called directly, with this form as sender,
            // as if its event had fired.
            m_globalConnectionManager_OnAssociatedCamChangedEvent( this );

            // Frame rate is recomputed for the current live view. The CPU alert is re-enabled when
            // the indicator control exists.
            UpdateFrameRate( m_liveVideoViewManager.GetCurrentVideoView( ) );

            // enable CPU alert
            if ( globalEventIndicatorCtrl != null )
            {
                globalEventIndicatorCtrl.SetTempDisableCPUAlert( false );
            }
        }


        // change GUI when a site is connected
        private void m_connectionStatusManager_OnSiteConnectedEvent(
            object sender, string siteID )
        {
            ChangeGUIWhenGlobalSiteIsConnected( siteID );            
        }
        // change site separator and camera selection focus
        private void m_connectionStatusManager_OnSiteSelectedEvent(
            object sender, string siteID )
        {
            // Before selecting, the current live view's panels are given site and camera IDs from
            // the SDK connection state, so SelectASite works on the current assignments. The rest
            // of the GUI then follows the selection.
            VideoView selectedVideoView =
                    m_liveConnectionManager.
                        SetVideoViewSiteIDAndCamIndexBasedOnSDK(
                            m_liveVideoViewManager.GetCurrentVideoView( ) );
            SelectASite( UnitTypes.Live, selectedVideoView, siteID );            

            ChangeGUIWhenSiteIsSelected( siteID );
        }
        // mark the site as selected
        private void m_liveVideoViewManager_OnSiteSelectedEvent(
            object sender, string siteID )
        {
            // Selection made in the live view is passed to the connection status manager instead
            // of changing the GUI here.
            m_connectionStatusManager.SetSelectedSite( siteID, true );
        }
        /// <summary>
        /// Puts a panel back into the playback tab after its pop-up form closes, then re-shows the
        /// main form, back at the bounds saved before full screen hid it.
        /// </summary>
        private void m_playbackViewManager_OnPopUpFormExCloseEvent(
                                    System.Windows.Forms.Panel panel )
        {
            // Visibility is captured before the form is shown, because the saved bounds are
            // reloaded only when the form had been hidden.
            bool wasHidden = !Visible;
            playbackViewVideoTabPage.Controls.Add( panel );
            panel.BringToFront( );
            Refresh( );
            Visible = true;
            if ( wasHidden )
                LoadFormSetting( );
        }

        private void m_playbackViewManager_OnMouseRightClickEvent( short x,
                                                               short y )
        {
            // The SDK-reported coordinates are kept in a field for later use.
            m_last_sdk_right_click_pos = new Point( x, y );

            if ( m_playbackViewManager.IsDigitalZoomAllowed( ) &&
                 m_currentVideoMode !=
                        VideoMode.GDI_Display )
                {
                    playbackViewDigitalPTZZoomInToolStripMenuItem.Visible = false;
                    playbackViewDigitalPTZRestoreToolStripMenuItem.Enabled = false;
                }
                else
                {
                    playbackViewDigitalPTZZoomInToolStripMenuItem.Visible = false;
                    playbackViewDigitalPTZRestoreToolStripMenuItem.Enabled = false;
                }
            // The menu opens at the cursor's screen position from MousePosition, not at x and y.
            playbackVideoPanelContextMenuStrip.Show( MousePosition );
        }
        private void playbackTreeViewExpandablePanelCtrl_OnExpandStatusChangedEvent(
            object sender, bool isExpanded )
        {
            // The playback area is resized each time the tree panel expands or collapses.
            UpdatePlaybackViewExpandablePanelSize( );
        }
        private void m_playbackViewManager_OnPlaybackErrorEvent( int sdkIndex,
                                                    PlaybackViewManager.PlaybackError playbackError )
        {
            // Each known error code is turned into a translated reason. Codes not listed keep the
            // unknown-error reason and are shown as information rather than as an error.
            string errorStr = LangTranslator.Translate( "Playback error" ) + ": ";
            string reasonStr = LangTranslator.Translate( Global.SSS_UNKNOWN_ERROR );
            bool isErrorMsg = true;

            switch ( playbackError )
            {
                case PlaybackViewManager.PlaybackError.IncorrectUsernameOrPassword:
                    reasonStr = LangTranslator.Translate( Global.SSS_INVALID_USERNAME_OR_PASSWORD );
                    break;
                case PlaybackViewManager.PlaybackError.DuplicatedLogin:
                    reasonStr = LangTranslator.Translate( Global.SSS_DUPLICATED_LOGIN );
                    break;
                case PlaybackViewManager.PlaybackError.NoAcessToday:
                    reasonStr = LangTranslator.Translate( Global.SSS_NO_ACCESS_TODAY );
                    break;
                case PlaybackViewManager.PlaybackError.PlaybackNotFound:
                    reasonStr = LangTranslator.Translate( Global.SSS_REC_LOG_CANNOT_BE_FOUND );
                    break;
                case PlaybackViewManager.PlaybackError.AnotherUserIsPlayingBack:
                    reasonStr = LangTranslator.Translate( Global.SSS_ANOTHER_USER_IS_PLAYING_BACK );
                    break;
                case PlaybackViewManager.PlaybackError.HDDNotFound:
                    reasonStr = LangTranslator.Translate( Global.SSS_HARD_DISK_NOT_FOUND );
                    break;
                case PlaybackViewManager.PlaybackError.HDDNotFormat:
                    reasonStr = LangTranslator.Translate( Global.SSS_HARD_DISK_NOT_FORMAT );
                    break;
                case PlaybackViewManager.PlaybackError.HDDBusy:
                    reasonStr = LangTranslator.Translate( Global.SSS_HARD_DISK_BUSY );
                    break;
                case PlaybackViewManager.PlaybackError.CannotConnect:
                    reasonStr = LangTranslator.Translate( Global.SSS_CANNOT_CONNECT_TO_SITE );
                    break;
                case PlaybackViewManager.PlaybackError.IncorrectSecurityMode:
                    reasonStr = LangTranslator.Translate( Global.SSS_WRONG_ACCESS_MODE );
                    break;
                case PlaybackViewManager.PlaybackError.InvalidRegistrationCheck:
                    reasonStr = LangTranslator.Translate( Global.SSS_INVALID_TXER_REGISTRATION_CHECK );
                    break;
                case PlaybackViewManager.PlaybackError.NoUserRight:
                    reasonStr = LangTranslator.Translate( "System administrator right is " +
                        "needed. You can switch to admin account to use this function." );
                    break;

                case PlaybackViewManager.PlaybackError.CannotConnectInNXR:
                    reasonStr = LangTranslator.Translate( Global.SSS_CANNOT_CONNECT_TO_NXR );
                    break;

                case PlaybackViewManager.PlaybackError.SerialNoNotMatch:
                    reasonStr = LangTranslator.Translate( Global.SSS_SERIAL_NO_NOT_MATCH );
                    break;

                default:
                    isErrorMsg = false;
                    break;
            }
            
            // For a listed error, the playback control is hidden and the log control shown in its
            // place before the topmost message box opens. The information case leaves both
            // controls as they are.
            if ( isErrorMsg )
            {                
                m_playbackAxGarraRex_VMS.Visible = false;
                m_playbackLogCtrl.Visible = true;

                AutoHideMessageBox msgBox = new AutoHideMessageBox(
                    new Point( base.Location.X, base.Location.Y ), new Size( base.Size.Width, base.Size.Height ),
                    LangTranslator.Translate( "Error" ),
                    LangTranslator.Translate( errorStr )   +
                    LangTranslator.Translate( reasonStr ), 5, true );

                msgBox.TopMost = true;
                msgBox.Show( );
            }
            else
            {  
                AutoHideMessageBox msgBox = new AutoHideMessageBox(
                    new Point( base.Location.X, base.Location.Y ), new Size( base.Size.Width, base.Size.Height ),
                    LangTranslator.Translate( "Information" ),
                    LangTranslator.Translate( errorStr )   +
                    LangTranslator.Translate( reasonStr ), 5, false );

                msgBox.TopMost = true;
                msgBox.Show( );
            }
        }

        private void m_playbackViewManager_OnShowEndOfPlaybackEvent( int sdkIndex )
        {
            // When raised off the UI thread, the message box call is posted with BeginInvoke and
            // this handler returns without waiting. sdkIndex is not used.
            if ( InvokeRequired )
            {
                BeginInvoke(
                    new ShowEndOfPlaybackMessageBoxDelegate(
                    ShowEndOfPlaybackMessageBox ) );
                return;
            }
            ShowEndOfPlaybackMessageBox( );
        }

    }
}
