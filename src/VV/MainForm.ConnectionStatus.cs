/*
 * Handles connection status changes, connection errors and global alarm changes for the main form,
 * and updates audio, PTZ, ROI, site tree, site map, alarm sound and toolbar state to match.
 * Connection callbacks arrive on other threads and are marshalled onto the UI thread before any
 * control is touched. Status changes go through Invoke, which waits for the result; errors go
 * through BeginInvoke, which does not. Deleting and editing sites on disconnect is driven by
 * shared ArrayList queues of numeric IDs. Site groups and NXRs queued for deletion are only
 * removed once the queue of sites to delete is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RemoteController;
using CommonClass;
using GarraRex.Objects;
using PTZCtrl;
using LangTranslationLib;
using MelveTix;
using ExpandablePanel;
using AudioCtrl;
using ProjectGlobal;
using Microsoft.Win32;
using TORTEVIO;

namespace VV
{
    public partial class MainForm : RemoteControllerForm
    {
        /// <summary>
        /// Same values as the status-changed event, except that the unit type is passed as an Int32
        /// and cast back in HandleConnectionStatusChanged.
        /// </summary>
        private delegate void UpdateConnectionStatusChangedDelegate(Int32 inType, String siteID, int camIndex, SDKConnection.ConnectionState connectionState, Int32 sdkIndex);
        /// <summary>
        /// Same signature as OnConnectionError, so the handler can post itself back to the UI
        /// thread with BeginInvoke.
        /// </summary>
        private delegate void UpdateConnectionErrorDelegate(object sender, GlobalConnectionManager.UnitTypes type, string siteID, int camIndex, int sdkIdx, ConnectionManager.ConnectionError connectionError);

// Manage Sites *********************************************************************

        #region Manage Sites
        // Connection events ************************************************************

        #region Connection events

        #region Success

        void m_globalConnectionManager_OnConnectionStatusChangedEvent(object sender, GlobalConnectionManager.UnitTypes type, String siteID, int camIndex
            , SDKConnection.ConnectionState connectionState, Int32 sdkIndex)
        {

            // Any exception thrown while marshalling or handling the change is logged here and
            // goes no further, so it never reaches the connection manager that raised the event.
            try
            {
                // Invoke needs a window handle, so events that arrive before the form is created,
                // or after it is gone, are dropped.
                if (Created)
                {
                    // Invoke blocks the calling thread until HandleConnectionStatusChanged has
                    // finished on the UI thread.
                    Invoke(new UpdateConnectionStatusChangedDelegate(HandleConnectionStatusChanged), new object[] { (Int32)type, siteID, camIndex, connectionState, sdkIndex });
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// Runs on the UI thread for each Disconnected state. It moves site audio to another
        /// connected SDK if the lost SDK was carrying it, recreates PTZ control when the site has
        /// no connected camera, and hands or disconnects ROI streams tied to the lost SDK. It also
        /// suspends CPU alerts when no site is connected.
        /// </summary>
        private void ChangeGUIWhenSiteIsDisconnected(string siteID, int camIndex, GlobalConnectionManager.UnitTypes type, int sdkIndex)
        {
            // During shutdown the disconnects that closing causes must not reconnect audio or
            // rebuild controls.
            if (m_isClosingApplication)
            {
                return;
            }


            m_connectionStatusManager.SetSelectedSite(siteID, true);
            string audioSite = audioCtrl.GetSelectedSiteID();

            // The audio control reports which unit type and SDK index currently carry audio for
            // this site. They start as a default UnitType and 0 and are filled in by reference.
            AudioCtrl.AudioCtrlEx.UnitType audSDKType = new AudioCtrlEx.UnitType();
            int audSDKIndex = 0;
            audioCtrl.GetAudioSDKInfo(siteID, ref audSDKType, ref audSDKIndex);

            // Audio is only moved when the lost SDK is the one carrying this site's audio and the
            // site is the one selected for audio. IDs are compared as integers, so "05" and "5"
            // match; both strings must be non-empty because Convert.ToInt32 would fail on "".
            if ((AudioCtrlEx.UnitType)type == audSDKType && sdkIndex == audSDKIndex && siteID != "" && audioSite != "" && Convert.ToInt32(audioSite) == Convert.ToInt32(siteID))
            {
                AudioCtrlEx.SiteAudioSettings siteAudioSettings = audioCtrl.GetSiteAudioSettings(siteID);
                // Reception enabled: audio reception is started again on whichever SDK is still
                // connected.
                if (siteAudioSettings.isSiteAudioEnabled && siteAudioSettings.isAudioReceptionEnabled)
                {
                    GlobalConnectionManager.UnitTypes type2 = GlobalConnectionManager.UnitTypes.Live;
                    Int32 sdkIdx = 0;
                    bool isConnected = false;
                    // type2 and sdkIdx start as Live and 0 and are replaced by reference with a
                    // suitable SDK for the site. isConnected reports whether such an SDK is
                    // connected, and nothing is restarted without one.
                    m_globalConnectionManager.GetSuitableSDKEx(ref type2, ref sdkIdx, siteID, ref isConnected);
                    
                    if (isConnected)
                    {
                        audioCtrl.SetAudioSDKInfo(siteID, (AudioCtrlEx.UnitType)type2, sdkIdx);
                        m_audioControlManager.SetAudioReceptionStart(siteID, true);
                        m_audioControlManager.SetAudioReceptionChannel(siteID, siteAudioSettings.selectedAudioChannelIndex);
                        m_audioControlManager.SetAudioReceptionMuted(siteID, siteAudioSettings.isAudioReceptionMuted);
                        m_audioControlManager.SetAudioReceptionVol(siteID, siteAudioSettings.audioReceptionVol);
                    }
                }
                else if (siteAudioSettings.isSiteAudioEnabled && !siteAudioSettings.isAudioReceptionEnabled)
                {
                    // Audio enabled but reception off means PA mode: PA is started on the chosen
                    // channel and the reception settings are still applied.
                    GlobalConnectionManager.UnitTypes type2 = GlobalConnectionManager.UnitTypes.Live;
                    Int32 sdkIdx = 0;
                    bool isConnected = false;
                    m_globalConnectionManager.GetSuitableSDKEx(ref type2, ref sdkIdx, siteID, ref isConnected);

                    if (isConnected)
                    {
                        audioCtrl.SetAudioSDKInfo(siteID, (AudioCtrlEx.UnitType)type2, sdkIdx);
                        // The PA channel index is cast to short for SetPAStart, but SetPASettings
                        // takes it unchanged.
                        m_audioControlManager.SetPAStart(siteID, true, (short)siteAudioSettings.selectedPAChannelIndex);
                        m_audioControlManager.SetPASettings(siteID, siteAudioSettings.selectedPAChannelIndex);
                        // Set audio reception settable in PA mode
                        m_audioControlManager.SetAudioReceptionChannel(siteID, siteAudioSettings.selectedAudioChannelIndex);
                        m_audioControlManager.SetAudioReceptionMuted(siteID, siteAudioSettings.isAudioReceptionMuted);
                        m_audioControlManager.SetAudioReceptionVol(siteID, siteAudioSettings.audioReceptionVol);
                    }
                }
                else
                {
                    // Site audio disabled: the SDK is still switched and the settings stored, but
                    // reception and PA are both explicitly stopped.
                    GlobalConnectionManager.UnitTypes type2 = GlobalConnectionManager.UnitTypes.Live;
                    Int32 sdkIdx = 0;
                    bool isConnected = false;
                    m_globalConnectionManager.GetSuitableSDKEx(ref type2, ref sdkIdx, siteID, ref isConnected);

                    if (isConnected)
                    {
                        audioCtrl.SetAudioSDKInfo(siteID, (AudioCtrlEx.UnitType)type2, sdkIdx);
                        m_audioControlManager.SetAudioReceptionChannel(siteID, siteAudioSettings.selectedAudioChannelIndex);
                        m_audioControlManager.SetAudioReceptionMuted(siteID, siteAudioSettings.isAudioReceptionMuted);
                        m_audioControlManager.SetAudioReceptionVol(siteID, siteAudioSettings.audioReceptionVol);
                        // Stopping comes after the channel, mute and volume are set, so the stored
                        // settings are already in place the next time audio is started.
                        m_audioControlManager.SetAudioReceptionStart(siteID, false);
                        m_audioControlManager.SetPAStart(siteID, false, (short)siteAudioSettings.selectedPAChannelIndex);
                    }
                }
            }

            // siteID must name a site still in the tree for the PTZ check; an unknown site skips
            // it and goes on to the camera panel and ROI steps.
            SiteObj site = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
            if (site != null)
            {
                string siteName = site.Name;

                if (!m_globalConnectionManager.GetIsACamInSiteConnected(siteID, camIndex))
                {
                    // Reset PTZ control when the last camera in the site is disconnected.
                    CreatePTZControl();
                }
            }

            // Enable camera checkbox in camera selection panel.
            UpdateCamSelectionTreeViewStatus(siteID, camIndex);

            // Remove any ROI cameras when disconnect.
            int sdkIndexZoomed = 0;
            // RemoveRoiInfo returns true when the lost stream was one that ROI views zoom into,
            // and sets sdkIndexZoomed by reference. Otherwise the else branch disconnects any ROI
            // streams that belong to the lost camera and SDK.
            if (m_roiManager.RemoveRoiInfo(type, sdkIndex, ref sdkIndexZoomed))
            {
                // Only live unit have any ROI camera.
                if (type == GlobalConnectionManager.UnitTypes.Live)
                {
                    // Get input.
                    VideoViewXml.VideoView inputVideoView = m_liveConnectionManager.UpdateVideoViewBasedOnConnection(m_liveVideoViewManager.GetCurrentVideoView());

                    // Get remaining ROI camera list.
                    List<ROIManager.ROIInfo> remainingROIInfoList = m_roiManager.GetRoiInfo(siteID, camIndex, sdkIndexZoomed);

                    // Look for the associate SDK which is occupying by disconnected ROI camera in current video view.
                    for (int i = 0; i < inputVideoView.VideoPanels.Count; i++)
                    {
                        // Looks for the panel in the live view that shows this site and camera on
                        // the zoomed SDK. Panels with no site ID are skipped before
                        // Convert.ToInt32 is reached; only the first match is handled.
                        if (!string.IsNullOrEmpty(inputVideoView.VideoPanels[i].SiteID) && Convert.ToInt32(inputVideoView.VideoPanels[i].SiteID) == Convert.ToInt32(siteID)
                            && inputVideoView.VideoPanels[i].CamIndex == camIndex && inputVideoView.VideoPanels[i].SDKIndex == sdkIndexZoomed)
                        {
                            bool isMainStreamInSameVideoView = false;

                            // Check this SDK associate with main stream or not. Only main stream is allowed to occupy next SDK.
                            for (int j = 0; j < remainingROIInfoList.Count; j++)
                            {
                                // If a remaining live ROI entry still zooms into this SDK, the
                                // main stream is still in the view and the panel is left alone.
                                if (remainingROIInfoList[j].UnitType == GlobalConnectionManager.UnitTypes.Live
                                    && inputVideoView.VideoPanels[i].SDKIndex == remainingROIInfoList[j].ZoomedSdkIndex)
                                {
                                    isMainStreamInSameVideoView = true;
                                    break;
                                }
                            }

                            // Main stream is still there, don't occupy SDK.
                            if (isMainStreamInSameVideoView)
                            {
                                // Leaving the panel loop here means no later panel is checked
                                // either.
                                break;
                            }

                            // Store the next ROI camera info into those SDK.
                            m_liveVideoViewManager.SetRoiInfoList(inputVideoView.VideoPanels[i].SDKIndex, remainingROIInfoList);

                            // Current ROI camera will be replace by next one, so no more operation is needed.
                            break;
                        }
                    }
                }
            }
            else
            {
                // Only live unit have any ROI camera.
                if (type == GlobalConnectionManager.UnitTypes.Live)
                {
                    // Update connection before disconnecting.
                    m_liveConnectionManager.UpdateVideoViewBasedOnConnection(m_liveVideoViewManager.GetCurrentVideoView());

                    // Get disconnected ROI camera info.
                    List<ROIManager.ROIInfo> disconnectedRoiInfoList = m_roiManager.GetRoiInfo(type, siteID, camIndex, sdkIndex);

                    // Loop disconncet it.
                    if (disconnectedRoiInfoList.Count != 0)
                    {
                        // Each ROI entry names the SDK of its zoomed view, and that SDK is
                        // disconnected rather than the one that was lost.
                        for (int i = 0; i < disconnectedRoiInfoList.Count; i++)
                        {
                            // Disconnect ROI cam.
                            m_liveConnectionManager.DisconnectCamBySDK(disconnectedRoiInfoList[i].ZoomedSdkIndex);
                        }
                    }
                }
            }
            
            // Check connection status to reset site info display when any return back to "No connection".
            if (m_liveConnectionManager != null)
            {
                // CPU alerts are only disabled temporarily here; nothing in this file enables them
                // again.
                if (!m_liveConnectionManager.GetIsAnySiteConnected())
                {
                    if (globalEventIndicatorCtrl != null)
                    {
                        // Ignore CPU alert if no connection.
                        globalEventIndicatorCtrl.SetTempDisableCPUAlert(true);
                    }
                }
            }
        }

        /// <summary>
        /// Receives status changes on the UI thread. States other than Live are recorded in the
        /// connection status manager and then sent to the connecting, connected or disconnected GUI
        /// handlers and the site map. Live instead refreshes arm and security switch status and
        /// starts the dialback disconnect timer.
        /// </summary>
        private void HandleConnectionStatusChanged(Int32 inType, String siteID, int camIndex, SDKConnection.ConnectionState connectionState
            , Int32 sdkIndex)
        {
            // An empty site ID cannot be matched to a site, so it is only logged.
            if (siteID != "")
            {
                GlobalConnectionManager.UnitTypes type = (GlobalConnectionManager.UnitTypes)inType;

                if (connectionState != SDKConnection.ConnectionState.Live)
                {
                    ConnectionStatusManager.SiteInfo siteInfo = new ConnectionStatusManager.SiteInfo();
                    siteInfo.siteID = siteID;
                    // Each report starts with a connection count of 0 and the local time of the
                    // event; the status manager receives the whole record.
                    siteInfo.connectionCount = 0;
                    siteInfo.connecionType = type;
                    siteInfo.updateDateTime = DateTime.Now;
                    siteInfo.connectionState = connectionState;

                    // siteObj may be null if the site is no longer in the tree.
                    siteInfo.siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);

                    m_connectionStatusManager.UpdateConnectionStatusThreadSafe(siteInfo);

                    if (connectionState == SDKConnection.ConnectionState.Connected)
                    {
                        ChangeGUIWhenSiteIsConnected(siteID, camIndex, type, sdkIndex);
                    }
                    else if (connectionState == SDKConnection.ConnectionState.Connecting)
                    {
                        ChangeGUIWhenSiteIsConnecting(siteID, camIndex, type, sdkIndex);
                    }
                    else if (connectionState == SDKConnection.ConnectionState.Disconnected)
                    {
                        // The actual site is disconnected here.
                        ChangeGUIWhenSiteIsDisconnected(siteID, camIndex, type, sdkIndex);

                        // These run after the GUI update. DeleteSiteWhenSiteDisonnect takes this
                        // site off the delete queue first, so the group and NXR handlers that
                        // follow can find the queue empty and delete their own pending entries.
                        DeleteSiteWhenSiteDisonnect(siteID);
                        HandleDeleteSiteGroupWhenAllSiteDisconnected();
                        HandleDeleteNXRWhenAllSiteDisconnected();
                        // The edit dialog is modal, so it is posted rather than run inside the
                        // Invoke that holds the connection manager's thread.
                        BeginInvoke(new MethodInvoker(delegate { EditSiteWhenSiteDisonnect(siteID); }));
                    }

                    // Update Site Map
                    if (m_isSiteMapEnabled)
                    {
                        // The site map only hears about states other than Live, and only while the
                        // map is enabled and its form exists.
                        if (m_siteMapViewerForm != null)
                        {
                            m_siteMapViewerForm.SiteConnectionStatusChanged(siteID, camIndex, connectionState);
                        }
                    }
                }
                else
                {
                    // Check alarm status
                    bool isArmed = false;
                    bool isForcedArmed = false;
                    // Both flags start false and are filled by reference. The forced flag is
                    // passed on so the arm display can tell a forced state from a normal one.
                    m_globalConnectionManager.GetArmDisarmStatus(siteID, ref isArmed, ref isForcedArmed);
                    UpdateArmDisarmStatus(siteID, isArmed, isForcedArmed);

                    // Check Security Switch status
                    bool isSwitchOn = false;
                    bool isForcedOn = false;
                    m_globalConnectionManager.GetSecuritySwitchStatus(siteID, ref isSwitchOn, ref isForcedOn);
                    // Security switch status is read and shown the same way as arm status.
                    UpdateSecuritySwitchStatus(siteID, isSwitchOn, isForcedOn);


                    // Start timer to stop dial back connection 
                    DialbackConnectionManager.StartStopDisconnectTimer(siteID, true);
                }
            }
            else
            {
                // Reaching here means the site, unit type and state of this event are all dropped.
                AsyncLogWriter.logError(this, "Site ID is empty on connection status changed");
            }
        }

        // ------------------------------------------------------------------------------
        // Delete site
        // SiteID
        private void DeleteSiteWhenSiteDisonnect(String siteID)
        {
            // The queue is created on first use. Its SyncRoot lock is shared with the group and
            // NXR deletion handlers.
            if (m_siteToBeDeleteSync == null)
            {
                m_siteToBeDeleteSync = new ArrayList();
            }
            lock (m_siteToBeDeleteSync.SyncRoot)
            {
                // A site is deleted only if its numeric ID is already in the queue; for any other
                // site the call does nothing. siteID must parse as an Int32.
                if (m_siteToBeDeleteSync.Contains(Convert.ToInt32(siteID)))
                {
                    // The site is deleted from the database before the live tree is reloaded from
                    // it, so the tree no longer shows the site.
                    m_ic.DeleteSite(siteID);
                    m_siteToBeDeleteSync.Remove(Convert.ToInt32(siteID));

                    // Remove from tree view in Live view
                    GetLiveTreeViewFromDatabase();

                    if (m_siteManagementForm != null)
                    {
                        m_siteManagementForm.Init();
                    }
                }
            }
        }

        // Site group
        // customerID
        private void DeleteSiteGroup(int customerID)
        {
            // Get site in Site group
            List<string> siteIDList = m_siteTreeViewManager.GetSiteIDListOfAGroupID(Convert.ToInt32(customerID), true, false);

            // Delete site
            for (int i = 0; i < siteIDList.Count; i++)
            {
                DeleteSiteBySiteID(siteIDList[i]);
            }

            // Every site of the group is deleted at once through DeleteSiteBySiteID. The group ID
            // itself is queued, and HandleDeleteSiteGroupWhenAllSiteDisconnected deletes the
            // customer record once no site deletion is pending.
            if (m_siteGroupToBeDeletedSync == null)
            {
                m_siteGroupToBeDeletedSync = new ArrayList();
            }
            lock (m_siteGroupToBeDeletedSync)
            {
                // Each group ID is queued at most once, however many times the group is deleted.
                if (!m_siteGroupToBeDeletedSync.Contains(Convert.ToInt32(customerID)))
                {
                    m_siteGroupToBeDeletedSync.Add(Convert.ToInt32(customerID));
                }
            }
        }
        // NXR
        // siteID
        private void DeleteNXR(int nxrID)
        {
            // Get site in NXR
            List<string> siteIDList = m_siteTreeViewManager.GetSiteIDListOfAGroupID(Convert.ToInt32(nxrID), false, true);

            // Delete site
            for (int i = 0; i < siteIDList.Count; i++)
            {
                DeleteSiteBySiteID(siteIDList[i]);
            }


            // Same pattern as DeleteSiteGroup, with the NXR ID queued for
            // HandleDeleteNXRWhenAllSiteDisconnected.
            if (m_nxrToBeDeletedSync == null)
            {
                m_nxrToBeDeletedSync = new ArrayList();
            }
            lock (m_nxrToBeDeletedSync)
            {
                if (!m_nxrToBeDeletedSync.Contains(Convert.ToInt32(nxrID)))
                {
                    m_nxrToBeDeletedSync.Add(Convert.ToInt32(nxrID));
                }
            }
        }

        /// <summary>
        /// Deletes every queued NXR from the database, but only when no site deletion is pending.
        /// Otherwise the NXRs wait for a later disconnect that empties the site queue.
        /// </summary>
        private void HandleDeleteNXRWhenAllSiteDisconnected()
        {
            if (m_siteToBeDeleteSync == null)
            {
                m_siteToBeDeleteSync = new ArrayList();
            }
            // The site queue lock is taken before the NXR queue lock. The group handler uses the
            // same order.
            lock (m_siteToBeDeleteSync.SyncRoot)
            {
                if (m_nxrToBeDeletedSync == null)
                {
                    m_nxrToBeDeletedSync = new ArrayList();
                }
                lock (m_nxrToBeDeletedSync.SyncRoot)
                {
                    // With sites still queued, for example two sites of an NXR not yet
                    // disconnected, the NXR is left in place for now.
                    if (m_siteToBeDeleteSync.Count == 0)
                    {
                        bool needToRefresh = false;

                        for (int i = 0; i < m_nxrToBeDeletedSync.Count; i++)
                        {
                            needToRefresh = true;
                            m_ic.DeleteNXR(Convert.ToString(m_nxrToBeDeletedSync[i]));
                            // Each pass removes the entry it has just deleted, and i-- cancels the
                            // loop step. Index 0 is therefore read each time until the queue is
                            // empty. Entries are boxed ints, so removal is by integer value.
                            m_nxrToBeDeletedSync.Remove(Convert.ToInt32(m_nxrToBeDeletedSync[i]));
                            i--;
                        }

                        // The tree is reloaded once after all deletions, and only if at least one
                        // entry was deleted.
                        if (needToRefresh)
                        {
                            // Remove from tree view in Live view
                            GetLiveTreeViewFromDatabase();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Deletes every queued site group, as a customer record, when no site deletion is pending.
        /// It follows the same lock order and drain loop as the NXR handler.
        /// </summary>
        private void HandleDeleteSiteGroupWhenAllSiteDisconnected()
        {
            if (m_siteToBeDeleteSync == null)
            {
                m_siteToBeDeleteSync = new ArrayList();
            }
            lock (m_siteToBeDeleteSync.SyncRoot)
            {
                if (m_siteGroupToBeDeletedSync == null)
                {
                    m_siteGroupToBeDeletedSync = new ArrayList();
                }
                lock (m_siteGroupToBeDeletedSync.SyncRoot)
                {
                    if (m_siteToBeDeleteSync.Count == 0)
                    {
                        bool needToRefresh = false;

                        for (int i = 0; i < m_siteGroupToBeDeletedSync.Count; i++)
                        {
                            needToRefresh = true;
                            // Group IDs are stored as ints and turned into strings for
                            // DeleteCustomer.
                            m_ic.DeleteCustomer(Convert.ToString(m_siteGroupToBeDeletedSync[i]));
                            m_siteGroupToBeDeletedSync.Remove(Convert.ToInt32(m_siteGroupToBeDeletedSync[i]));
                            i--;
                        }

                        if (needToRefresh)
                        {
                            // Remove from tree view in Live view
                            GetLiveTreeViewFromDatabase();
                        }
                    }
                }
            }
        }
        // ------------------------------------------------------------------------------
        // EditSetWhenSiteDisonnect
        private void EditSiteWhenSiteDisonnect(String siteID)
        {
            // Opens the site edit dialog for a site whose ID was queued for editing; it is posted
            // from HandleConnectionStatusChanged after a disconnect. Sites not in the queue are
            // ignored.
            if (m_siteToBeEditSync == null)
            {
                m_siteToBeEditSync = new ArrayList();
            }
            lock (m_siteToBeEditSync.SyncRoot)
            {
                // The lock on the edit queue stays held while the modal dialog below is open.
                if (m_siteToBeEditSync.Contains(Convert.ToInt32(siteID)))
                {
                    SiteObj selectedSiteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                    SiteObj[] siteList;
                    List<SiteObj> siteObjList;

                    //General interface edit site
                    {
                        // The dialog gets the selected site and a list of the site objects from
                        // GetSiteObjs(true).
                        siteList = m_siteTreeViewManager.GetSiteObjs(true);
                        siteObjList = new System.Collections.Generic.List<SiteObj>(siteList);
                        using (SiteManagementCtrl.OnvifSiteEditForm onvifSiteEditForm = new SiteManagementCtrl.OnvifSiteEditForm(m_talneRo, selectedSiteObj, siteObjList, Global.SETTINGS_REGISTRY_PATH))
                        {
                            // The ID leaves the queue before the dialog opens, so a second
                            // disconnect of the same site cannot open the dialog again.
                            m_siteToBeEditSync.Remove(Convert.ToInt32(siteID));

                            //--- Log user operation
                            if (onvifSiteEditForm.ShowDialog() == DialogResult.OK)
                            {
                                // On OK the operation is logged under the edited name, the site is
                                // written to the database, and the live tree and any open site
                                // management form are rebuilt from it.
                                m_ic.LogUserOperation(UserOperation.UpdateSite, onvifSiteEditForm.OnvifSiteItem.SiteObj.Name);
                                m_ic.UpdateSite(onvifSiteEditForm.OnvifSiteItem.SiteObj);
                                GetLiveTreeViewFromDatabase();

                                if (m_siteManagementForm != null)
                                {
                                    m_siteManagementForm.Init();
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Error

        /// <summary>
        /// Turns a connection error into a log entry and, for most error kinds, a short auto-hiding
        /// message. A serial number mismatch instead asks whether to update the site's serial
        /// number. Errors for unknown sites and error kinds not listed are not shown.
        /// </summary>
        void m_globalConnectionManager_OnConnectionError(object sender, GlobalConnectionManager.UnitTypes type, string siteID, int camIndex, int sdkIdx
            , ConnectionManager.ConnectionError connectionError)
        {
            // Called off the UI thread, the handler posts itself back with the same arguments and
            // returns at once; the second call does the work.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateConnectionErrorDelegate(this.m_globalConnectionManager_OnConnectionError), new object[] { sender, type, siteID
                    , camIndex, sdkIdx, connectionError });
                return;
            }

            // An empty site ID is logged and not shown.
            if (siteID != "")
            {
                String description = "";
                String title = "";

                SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                // Errors for a site no longer in the tree are dropped with no log entry.
                if (siteObj == null)
                {
                    return;
                }
                String camName = m_siteTreeViewManager.GetCameraName(siteID, camIndex);


                Boolean showDialog = true;

                // Each shown case logs a numeric code against the site and current user, then
                // builds a translated title and, for some cases, a description.
                switch (connectionError)
                {
                    case ConnectionManager.ConnectionError.DuplicatedLogin:
                        m_ic.LogError(siteID, m_userID, 2000);
                        title = LangTranslator.Translate(Global.SSS_DUPLICATED_LOGIN);
                        description += LangTranslator.Translate("Not allow to log in.");
                        break;
                    case ConnectionManager.ConnectionError.NoAccessToday:
                        m_ic.LogError(siteID, m_userID, 2000);
                        title = LangTranslator.Translate(Global.SSS_NO_ACCESS_TODAY);
                        description += LangTranslator.Translate("Not allow to log in.");
                        break;
                    case ConnectionManager.ConnectionError.IncorrectUsernameOrPassword:
                        m_ic.LogError(siteID, m_userID, 2000);
                        title = LangTranslator.Translate(Global.SSS_INVALID_USERNAME_OR_PASSWORD);
                        description += LangTranslator.Translate("Please check the username or password in the site management.");
                        description += "\n";
                        description += LangTranslator.Translate("[System]->[Site management...]");

                        break;
                    case ConnectionManager.ConnectionError.InvalidTransmitterRegCheck:
                        m_ic.LogError(siteID, m_userID, 2009);
                        title = LangTranslator.Translate(Global.SSS_INVALID_TXER_REGISTRATION_CHECK);
                        description += LangTranslator.Translate("Please check the registration info in the site management.");
                        description += "\n";
                        description += LangTranslator.Translate("[System]->[Site management...]");
                        break;
                    case ConnectionManager.ConnectionError.WrongAccessMode:
                        m_ic.LogError(siteID, m_userID, 2003);
                        title = LangTranslator.Translate(Global.SSS_WRONG_ACCESS_MODE);
                        // The hint names the other security mode: a site set to Basic is told to
                        // use advanced mode, any other value basic.
                        if (siteObj.Security_mode == (int)SiteManagementCtrl.GarraRexCamSecurityMode.Basic)
                        {
                            description += LangTranslator.Translate("Please set to use advanced security mode in the site management.");
                        }
                        else
                        {
                            description += LangTranslator.Translate("Please set to use basic security mode in the site management.");
                        }
                        description += "\n";
                        description += LangTranslator.Translate("[System]->[Site management...]");
                        break;
                    case ConnectionManager.ConnectionError.SerialNoNotMatch:
                        // Unlike the other errors, this one is logged on every report but prompts
                        // at most once at a time per site; it never uses the auto-hide message
                        // box.
                        m_ic.LogError(siteID, m_userID, 2008);

                        //--- Display message box once only
                        if (!m_errorMessageDisplayManager.CheckIsDisplayingErrorMessageForever(siteID))
                        {
                            // The site is marked before the blocking message box, so mismatch
                            // errors that arrive while it is open skip the prompt.
                            m_errorMessageDisplayManager.AddErrorMessageDisplayForever(siteID);

                            // The serial number actually reported is read from the live or event
                            // connection manager by SDK index. For any other unit type it stays
                            // empty.
                            String connectedSerialNo = "";
                            if (type == GlobalConnectionManager.UnitTypes.Live)
                            {
                                connectedSerialNo = m_liveConnectionManager.GetConnectedSiteSerialNo(sdkIdx);
                            }
                            else if (type == GlobalConnectionManager.UnitTypes.Event)
                            {
                                connectedSerialNo = m_eventConnectionManager.GetConnectedSiteSerialNo(sdkIdx);
                            }
                            // The question shows the stored serial number followed by the
                            // connected one, for example "[A] to [B]".
                            DialogResult useTheNewInfo = MessageBox.Show(LangTranslator.Translate(Global.SSS_SERIAL_NO_NOT_MATCH) + "\n\n"
                                + LangTranslator.Translate("Would you like to update the unit from") + " [" + siteObj.Serial_Num + "] " + LangTranslator.Translate("to")
                                + " [" + connectedSerialNo + "]?", LangTranslator.Translate(Global.SSS_SERIAL_NO_NOT_MATCH), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            if (useTheNewInfo == DialogResult.Yes)
                            {
                                // On Yes the site is edited to take the connected serial number.
                                // Either way the mark is cleared, so a later mismatch can prompt
                                // again.
                                EditSiteBySerialNo(siteID);

                                m_errorMessageDisplayManager.RemoveErrorMessageDisplayForever(siteID);
                            }
                            else
                            {
                                m_errorMessageDisplayManager.RemoveErrorMessageDisplayForever(siteID);
                            }
                        }
                        // Returning here skips the shared message box below.
                        return;
                    // These three errors show only a title, so the message body is just the site
                    // name followed by ": ".
                    case ConnectionManager.ConnectionError.ReachConnectionLimitOnOnvif:
                        title = LangTranslator.Translate(Global.SSS_REACH_MAX_NUM_OF_CONCURRENT_ONVIF);
                        break;
                    case ConnectionManager.ConnectionError.RtspError:
                        title = LangTranslator.Translate(Global.SSS_RTSP_ERROR);
                        break;
                    case ConnectionManager.ConnectionError.DecoderError:
                        title = LangTranslator.Translate(Global.SSS_DECODER_ERROR);
                        break;
                    default:
                        // Any other error is neither logged nor shown here.
                        showDialog = false;
                        break;
                }


                if (showDialog)
                {
                    // Only one auto-hide message is open at a time. While any error message is
                    // displayed, new errors from any site show no message.
                    if (!m_errorMessageDisplayManager.CheckIsDisplayingAnyErrorMessage())
                    {
                        //--- Avoid multiple message boxes open
                        AutoHideMessageBox autoHideMessageBox = new AutoHideMessageBox(Location, Size, title, siteObj.Name + ": " + description, 5, true);
                        // The box is placed using the form's location and size and shows the site
                        // name before the description.
                        autoHideMessageBox.Show();

                        // The site is recorded as showing a message; clearing that record is left
                        // to the error message display manager.
                        m_errorMessageDisplayManager.AddErrorMessageDisplay(siteID);
                    }
                }
            }
            else
            {
                AsyncLogWriter.logError(this, "No site id on logging live connection error");
            }

        }



        #endregion

        #endregion
        #endregion

        #region Global event indicator

        /// <summary>
        /// Mirrors the global alarm state in the event panel, alarm sound, toolbar, video flashing
        /// timer and status monitor.
        /// </summary>
        void globalEventIndicatorCtrl_OnAnyAlarmTriggeringEvent(object sender, bool isAnyAlarmTriggering
            , bool isAnyAlarmTriggered, bool isNeedToShowAlertSound, bool isWarning)
        {
            // Set indicator color
            globalEventStatusExpandablePanelCtrl.SetWarning(isWarning);

            // Set indicator flash
            globalEventStatusExpandablePanelCtrl.SetFlashing(m_enableShowEventIconOnVideo && (isAnyAlarmTriggering || isAnyAlarmTriggered));

            // No alert sound is wanted unless an alarm is triggering now; alarms that have already
            // triggered are not enough.
            if (!isAnyAlarmTriggering)
            {
                isNeedToShowAlertSound = false;
            }

            // Handle alert sound start
            if (m_isNeedToShowAlertSound != isNeedToShowAlertSound)
            {
                // The start timer is only handled on a change of the sound flag, so repeated
                // events with the same state do not restart it.
                m_isNeedToShowAlertSound = isNeedToShowAlertSound;

                if (m_isNeedToShowAlertSound)
                {
                    // m_alertStartInSecond of -1 means no timed start: the timer is stopped and
                    // the stop branch below silences the sound.
                    if (m_alertStartInSecond != -1)
                    {
                        // The delay is set in seconds and Timer.Interval takes milliseconds, so a
                        // delay of 3 gives 3000. Stop then Start restarts the count from zero.
                        m_alertStartTimer.Interval = m_alertStartInSecond * 1000;
                        m_alertStartTimer.Stop();
                        m_alertStartTimer.Start();
                    }
                    else
                    {
                        m_alertStartTimer.Stop();
                    }
                }
            }

            // Handle alert sound stop
            if (isNeedToShowAlertSound && m_alertStartInSecond != -1)
            {
                // The sound plays while an alarm is triggering and the stop timer is not running.
                // Each event that meets this calls PlayAlarmSound again.
                if (isAnyAlarmTriggering && !m_alertStopTimer.Enabled)
                {
                    m_alarmSoundController.PlayAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
                }
            }
            else if (m_alertStartInSecond == -1
                || (!isAnyAlarmTriggering && !isAnyAlarmTriggered && !isNeedToShowAlertSound))
            {
                // Both timers and the sound stop when the delay is -1 or nothing is triggering,
                // triggered or asking for sound. If alarms have triggered but none is triggering,
                // neither branch runs and the sound state is left as it was.
                m_alertStartTimer.Stop();
                m_alertStopTimer.Stop();
                m_alarmSoundController.StopAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
            }

            // Change Toolstrip buttons visibility
            toolStripButtonClearEvents.Visible = isAnyAlarmTriggering || isAnyAlarmTriggered;

            // Change Toolstrip color
            if (isAnyAlarmTriggering || isAnyAlarmTriggered)
            {
                // Any active or past alarm turns the toolbar yellow. The background image is
                // removed because it would hide the colour.
                mainToolStrip.BackColor = Color.Yellow;
                mainToolStrip.BackgroundImage = null;
            }
            else
            {
                mainToolStrip.BackColor = System.Drawing.SystemColors.Control;
                mainToolStrip.BackgroundImage = global::VV.Properties.Resources.gradient_blue2;
            }
            // Start/Stop timer
            m_flashingTimer.Enabled = m_enableEventFlashingOnVideo ? isAnyAlarmTriggering : false;

            // Event Flash (if nobody is triggering, it can only be by somebody) - Only update images when the last alarm is cleared (Speed improvement)
            if (!isAnyAlarmTriggering && isAnyAlarmTriggered)
            {
                // The clear-events icon is only replaced when the last triggering alarm has ended
                // but triggered ones remain. The lock keeps other users of m_lockImage from
                // working on images at the same moment.
                lock (m_lockImage)
                {
                    toolStripButtonClearEvents.Image = global::VV.Properties.Resources.warning3_48x48;
                }
            }

            // Popup status monitor if an alert is triggered (but NOT warning)
            if (m_alertShowSureRecMonitorWhenEventTrigger)
            {
                // The status monitor opens only when that option is on, an alarm is triggering,
                // the state is not a warning, and the indicator reports a SureRec event.
                if (isAnyAlarmTriggering && !isWarning)
                {
                    if (globalEventIndicatorCtrl.GetIsSureRecEvent())
                    {
                        sureRECStatusMonitorToolStripMenuItem_Click(this, null);
                    }
                }
            }
        }

        #endregion //Global event indicator

    }
}
