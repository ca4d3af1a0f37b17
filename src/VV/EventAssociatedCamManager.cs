/*
 * Chooses which cameras an event video view shows and sends that view on. The view comes from
 * stored event settings, from a view file fetched through the VVInfoClient, or from camera flag
 * lists passed in by the caller. Each arranged view then goes through the ConnectionManager and
 * the VideoViewManager, which connect its cameras and then draw it. The settings path is
 * asynchronous: UpdateEventViewFromSettings stores the site, the event matrix and the show flag,
 * then requests setting records. The reply reaches EventReceivedAction, which may request a named
 * view file, and that reply reaches ResolveXML. Every draw is followed by
 * OnEventAssociatedCamChangedEvent; GetEventViewFromAssociatedCamList only builds a view, and
 * isSameCamList compares two flag maps.
 */
using System;
using System.Collections.Generic;
using IC;
using GarraRex.Objects;
using VideoViewXml;
using FenriNia;
using MelveTix;

namespace VV
{
    /// <summary>
    /// Keeps the site and event state from the last update call, so that the asynchronous client
    /// callbacks can judge a reply against it.
    /// </summary>
    class EventAssociatedCamManager
    {
        #region Delegate
        /// <summary>
        /// The flag tells whether the view was also drawn in the spot windows; the second argument
        /// is the arranged VideoView.
        /// </summary>
        public delegate void EventAssociatedCamChangedEvent(bool m_isShowInSpotWindows, VideoView newVideoView);
        #endregion
        #region Event
        /// <summary>
        /// Raised after each arrangement, including when the spot windows are not drawn, so
        /// listeners can show the view elsewhere. It is null-checked before each call because no
        /// subscriber is required.
        /// </summary>
        public event EventAssociatedCamChangedEvent OnEventAssociatedCamChangedEvent;
        #endregion

        #region Variable
        /// <summary>
        /// Used both to receive pushed settings and view files and to send requests. The two
        /// managers below are the sinks each arranged view passes through: the connection change
        /// comes first, then drawing.
        /// </summary>
        VVInfoClient m_ic;
        ConnectionManager m_eventConnectionManager;
        VideoViewManager m_eventVideoViewManager;
        /// <summary>
        /// Site of the last settings request or single-site update. EventReceivedAction parses it
        /// as an integer, so it must hold a numeric ID before setting records are handled.
        /// </summary>
        string m_siteID = "";
        /// <summary>
        /// Set by the update calls and read later by the callbacks, so the value from the most
        /// recent update applies to any reply that arrives afterwards.
        /// </summary>
        bool m_isShowInSpotWindows = true;

        public delegate void GVideoViewReceiveDel(object sender, string filename, string ID);
        /// <summary>
        /// Passed with each view file request so that the reply is routed to ResolveXML.
        /// </summary>
        GVideoViewReceiveDel gVideoViewRecvDel;

        public delegate void GEventSettingRecordsReceiveDel(object sender, EventSettingObj[] eventSettings);
        /// <summary>
        /// Passed with each setting records request so that the reply is routed to
        /// EventReceivedAction.
        /// </summary>
        GEventSettingRecordsReceiveDel gEventSettingRecordsRecvDel;

        private enum RequestingStatus
        {
            None,
            GettingEventSetting,
        }

        /// <summary>
        /// Status per event type, indexed by the integer value of an EventTypes member; only
        /// element [0] of each row is read when filtering settings.
        /// </summary>
        FenriNia.FenriNia.EventMatrix[][] m_fullEventMatrix;
        #endregion

        /// <summary>
        /// Besides building the request delegates, subscribes to the client's pushed setting and
        /// view file events, so these handlers can also run on replies this class did not ask for.
        /// </summary>
        public EventAssociatedCamManager(VVInfoClient ic, VideoViewManager eventVideoViewManager, ConnectionManager eventConnectionManager)
        {
            m_ic = ic;
            m_eventConnectionManager = eventConnectionManager;
            m_eventVideoViewManager = eventVideoViewManager;

            gVideoViewRecvDel = new GVideoViewReceiveDel(m_ic_OnVideoViewXMLFileReceivedEvent);
            gEventSettingRecordsRecvDel = new GEventSettingRecordsReceiveDel(m_ic_OnEventSettingReceivedEvent);

            m_ic.OnEventSettingReceivedEvent += new VVInfoClient.EventSettingReceivedEvent(m_ic_OnEventSettingReceivedEvent);
            m_ic.OnVideoViewXMLFileReceivedEvent+=new VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
        }

        #region IC Callback
        void m_ic_OnVideoViewXMLFileReceivedEvent(object sender, string filename, string ID)
        {
            ResolveXML(sender, filename, ID);
        }

        /// <summary>
        /// Turns a received view file name into a shown view. It deserializes the file, connects
        /// and draws the view when spot display is on, then raises the change event. The connected
        /// and unconnected branches do the same work and differ only in the log text. An empty name
        /// is logged as an error and nothing else happens.
        /// </summary>
        private void ResolveXML(object sender, string filename, string ID)
        {
            AsyncLogWriter.logMessage(this, "Received video view file=" + filename);

            if (filename != "")
            {
                VideoViewSerializationManager vvSMgr = new VideoViewSerializationManager();
                VideoView vv = vvSMgr.Deserialize(filename);

                AsyncLogWriter.logMessage(this, vv.Name);

                if (!m_eventConnectionManager.GetIsAnySiteConnected())
                {
                    AsyncLogWriter.logMessage(this, "Has no any connection");
                    // The view returned after the connection changes is the one drawn, while
                    // listeners receive the view as it was deserialized.
                    if (m_isShowInSpotWindows)
                        m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(vv));
                    if (OnEventAssociatedCamChangedEvent != null)
                        OnEventAssociatedCamChangedEvent(m_isShowInSpotWindows, vv);
                }
                else
                {
                    AsyncLogWriter.logMessage(this, "Has connection");
                    if (m_isShowInSpotWindows)
                        m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(vv));
                    if (OnEventAssociatedCamChangedEvent != null)
                        OnEventAssociatedCamChangedEvent(m_isShowInSpotWindows, vv);
                }
            }
            else
            {
                AsyncLogWriter.logError(this, "Empty XML Video file");
            }
        }

        void m_ic_OnEventSettingReceivedEvent(object sender, EventSettingObj[] eventSettings)
        {
            EventReceivedAction(sender, eventSettings);
        }

        /// <summary>
        /// Picks the event view in three tiers. The first matching record with a real view ID
        /// requests that view file and stops. Otherwise, records with view ID "-1" are gathered
        /// into an auto-arranged view. If neither tier drew or requested anything, a one-camera
        /// view of the current site is shown. isNoSettingsArrange records whether that last tier is
        /// still needed.
        /// </summary>
        private void EventReceivedAction(object sender, EventSettingObj[] eventSettings)
        {
            bool isNoSettingsArrange = true;

            // if when details events settings
            if (eventSettings != null)
            {
                bool isAutoArrange = true; // no more view setting, next use auto arrange

                List<RequestSDKConnection> siteConnected = new List<RequestSDKConnection>(); // record the camera requested auto arrange

                // Loop all event settings
                for (int k = 0; k < eventSettings.Length; k++)
                {
                    // m_siteID must be numeric: its empty default makes Convert.ToInt32 throw, so
                    // UpdateEventViewFromSettings has to run first. Only motion, video loss and
                    // alarm records pass the test below, and only while that type's row in
                    // m_fullEventMatrix is neither TamperingDeactivated nor Uninstalled. The
                    // matrix is read only for the type that matches the record.
                    if (Convert.ToInt32(eventSettings[k].siteID) == Convert.ToInt32(m_siteID))
                    {
                        // For Motion Detection
                        if ((eventSettings[k].eventID == Convert.ToInt32(FenriNia.FenriNia.EventTypes.Motion) && m_fullEventMatrix[Convert.ToInt32(FenriNia.FenriNia.EventTypes.Motion)][0].status != FenriNia.FenriNia.EventStatus.TamperingDeactivated
                            && m_fullEventMatrix[Convert.ToInt32(FenriNia.FenriNia.EventTypes.Motion)][0].status != FenriNia.FenriNia.EventStatus.Uninstalled)
                            ||

                            // For Video Loss
                            (eventSettings[k].eventID == Convert.ToInt32(FenriNia.FenriNia.EventTypes.VideoLoss) && m_fullEventMatrix[Convert.ToInt32(FenriNia.FenriNia.EventTypes.VideoLoss)][0].status != FenriNia.FenriNia.EventStatus.TamperingDeactivated
                            && m_fullEventMatrix[Convert.ToInt32(FenriNia.FenriNia.EventTypes.VideoLoss)][0].status != FenriNia.FenriNia.EventStatus.Uninstalled)
                            ||

                            // For Alarm In
                            (eventSettings[k].eventID == Convert.ToInt32(FenriNia.FenriNia.EventTypes.Alarm) && m_fullEventMatrix[Convert.ToInt32(FenriNia.FenriNia.EventTypes.Alarm)][0].status != FenriNia.FenriNia.EventStatus.TamperingDeactivated
                            && m_fullEventMatrix[Convert.ToInt32(FenriNia.FenriNia.EventTypes.Alarm)][0].status != FenriNia.FenriNia.EventStatus.Uninstalled)
                            )
                        {
                            // A view ID of "-1" means no stored view, so the associated site and
                            // camera are queued for auto arrange; any other ID is treated as a
                            // view file name.
                            if (eventSettings[k].viewID == "-1")
                            {
                                //Use auto arrange
                                RequestSDKConnection rsdkcalvv = new RequestSDKConnection();
                                rsdkcalvv.SiteID = eventSettings[k].associatedSiteID;
                                rsdkcalvv.CamIndex = eventSettings[k].camIdx;
                                siteConnected.Add(rsdkcalvv);
                            }
                            else
                            {
                                // Get video view
                                string VideoViewFileName = eventSettings[k].viewID;
                                // Clearing both flags leaves the drawing to ResolveXML when the
                                // file arrives and drops any cameras already queued. The break
                                // means only the first matching view ID is requested.
                                isAutoArrange = false;
                                isNoSettingsArrange = false;
                                AsyncLogWriter.logMessage(this, "Request videoView=" + eventSettings[k].viewID);
                                m_ic.RequestGVideoViewFile(VideoViewFileName, gVideoViewRecvDel);
                                break;
                            }
                        }
                    }
                }

                // Example: two records with view ID "-1" queue two cameras, a view sized for two
                // is fetched, and panels 0 and 1 receive them.
                if (isAutoArrange && siteConnected.Count > 0) // only when find out there is not any setting match to this event, use auto arrange
                {
                    isNoSettingsArrange = false;

                    AsyncLogWriter.logMessage(this, "Is auto arrange, and connect site num=" + siteConnected.Count);

                    VideoView vv = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(siteConnected.Count);
                    
                    // Arange video view with the site list in the event settings
                    for (int i = 0; i < vv.Count;i++ )
                    {
                        // Panels past the queued count keep whatever the returned view holds.
                        // Queued cameras past vv.Count are dropped because the loop ends there.
                        if (i >= siteConnected.Count)
                            break;

                        vv.VideoPanels[i].SiteID = siteConnected[i].SiteID;
                        vv.VideoPanels[i].CamIndex = siteConnected[i].CamIndex;
                    }

                    // Finally change connection and draw the video view
                    if (m_isShowInSpotWindows)
                    {
                        // The connection-adjusted view is drawn and listeners get vv; when spot
                        // display is off, the event still fires, with false.
                        m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(vv));
                        if (OnEventAssociatedCamChangedEvent != null)
                            OnEventAssociatedCamChangedEvent(true, vv);
                    }
                    else
                    {
                        if (OnEventAssociatedCamChangedEvent != null)
                            OnEventAssociatedCamChangedEvent(false, vv);
                    }
                }
            }
            // Still true when settings are null, when no record matched, or when nothing was
            // queued; a pending view file request clears it.
            if (isNoSettingsArrange) // if don't have any events has detailed event settings
            {
                AsyncLogWriter.logMessage(this, "Is no settings arrange");

                List<RequestSDKConnection> siteConnected = new List<RequestSDKConnection>();

                RequestSDKConnection rsdkcalvv = new RequestSDKConnection();
                // Falls back to camera 0 of the site from the last request, so exactly one camera
                // is placed.
                rsdkcalvv.SiteID = m_siteID;
                rsdkcalvv.CamIndex = 0;
                siteConnected.Add(rsdkcalvv);

                VideoView vv = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(siteConnected.Count);

                // Arange the video view with the site list in the event settings
                for (int i = 0; i < vv.Count; i++)
                {
                    if (i >= siteConnected.Count)
                        break;

                    vv.VideoPanels[i].SiteID = siteConnected[i].SiteID;
                    vv.VideoPanels[i].CamIndex = siteConnected[i].CamIndex;
                }

                // Finally change connection and draw the video view
                if (m_isShowInSpotWindows)
                {
                    m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(vv));
                }
                // Unlike the auto-arrange branch, the event here is raised once with the stored
                // flag, whether or not the view was drawn.
                if (OnEventAssociatedCamChangedEvent != null)
                    OnEventAssociatedCamChangedEvent(m_isShowInSpotWindows, vv);
            }
        }
        #endregion

        #region Public Function
        /// <summary>
        /// Starts the settings path by storing what EventReceivedAction will read, then requesting
        /// the site's setting records. Nothing is drawn until the reply arrives.
        /// </summary>
        public void UpdateEventViewFromSettings(string siteID, FenriNia.FenriNia.EventMatrix[][] fullEventMatrix, bool isShowInSpotWindows)
        {
            m_isShowInSpotWindows = isShowInSpotWindows;

            m_siteID = siteID;

            m_fullEventMatrix = fullEventMatrix;

            m_ic.GetEventSettingRecords(siteID, gEventSettingRecordsRecvDel);
        }

        /// <summary>
        /// Builds one view from per-site camera flag lists. A first pass counts true flags across
        /// all sites to size the view, capped at maxNumOfCam, and the method returns false only
        /// when that cap was hit. A null map draws nothing and returns true. The show flag becomes
        /// true when any camera is needed and false otherwise.
        /// </summary>
        public bool UpdateEventViewFromAssociatedCamList(Dictionary<string, bool[]> associatedCamList, int maxNumOfCam, bool isShowInSpotWindows)
        {
            bool isAllowFullArranged = true;

            if (associatedCamList != null)
            {
                int numOfCameraNeeded = 0;

                // find camera needed
                foreach (string siteId in associatedCamList.Keys)
                {
                    bool[] camList = associatedCamList[siteId];

                    for (int cami = 0; cami < camList.Length; cami++)
                    {
                        if (camList[cami])
                        {
                            numOfCameraNeeded++;
                        }
                    }
                }

                AsyncLogWriter.logMessage(this, "UpdateEventFromAssociatedCam,numOfCameraNeeded=" + numOfCameraNeeded + ",isShowInSpotWindows=" + isShowInSpotWindows);

                // Example: five flagged cameras with maxNumOfCam 4 pick a view sized for 4 and
                // return false, so the caller knows a camera was left out.
                if (numOfCameraNeeded > maxNumOfCam)
                {
                    numOfCameraNeeded = maxNumOfCam;

                    isAllowFullArranged = false;
                }

                if (numOfCameraNeeded == 0)
                    m_isShowInSpotWindows = false;
                else
                    m_isShowInSpotWindows = true;

                // The second pass writes panels by index k, so this view needs at least
                // numOfCameraNeeded panels.
                VideoView vv = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(numOfCameraNeeded);

                List<VideoPanel> lsSiteCamNeedArr = new List<VideoPanel>(); // record the camera requested auto arrange

                int k = 0;

                //Video view set done, get camera needed count 
                foreach (string siteId in associatedCamList.Keys)
                {
                    bool[] camList = associatedCamList[siteId];

                    for (int cami = 0; cami < camList.Length; cami++)
                    {
                        if (camList[cami])
                        {
                            // Stops once maxNumOfCam cameras are placed; the check after the inner
                            // loop then ends the site loop as well.
                            if (k >= maxNumOfCam)
                                break;

                            #region Arrange and draw
                            // Site keys are normalized through an integer parse, so "01" and "1"
                            // both become "1"; a non-numeric key throws here.
                            string newSiteIdStr = Convert.ToString(Convert.ToInt32(siteId));
                            bool isNew = true;

                            // Skips a site and camera pair that is already placed, which can only
                            // happen when two keys normalize to the same number. Such pairs were
                            // counted in the first pass, so the view can hold more panels than
                            // cameras placed.
                            for (int i = 0; i < lsSiteCamNeedArr.Count; i++)
                            {
                                if (lsSiteCamNeedArr[i].SiteID == newSiteIdStr && lsSiteCamNeedArr[i].CamIndex == cami)
                                {
                                    isNew = false;
                                    break;
                                }
                            }

                            if (isNew)
                            {
                                //Arrange cam list to view
                                vv.VideoPanels[k].SiteID = newSiteIdStr;
                                vv.VideoPanels[k].CamIndex = cami;
                                k++;

                                VideoPanel newVp = new VideoPanel();
                                newVp.SiteID = newSiteIdStr;
                                newVp.CamIndex = cami;
                                lsSiteCamNeedArr.Add(newVp);
                            }

                            #endregion
                        }
                    }

                    if (k >= maxNumOfCam)
                        break;
                }

                // Finally change connection and draw the video view
                VideoView newView = m_eventConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(vv);
                
                // Draws regardless of the show flag. Listeners get vv, while the drawn view is the
                // one returned by ChangeConnectionBasedOnPredefinedVideoView.
                m_eventVideoViewManager.DrawVideoView(newView);
                if (OnEventAssociatedCamChangedEvent != null)
                    OnEventAssociatedCamChangedEvent(m_isShowInSpotWindows, vv);
            }

            return isAllowFullArranged;
        }

        /// <summary>
        /// Single-site variant: stores the show flag and site ID for later callbacks, then places
        /// that site's flagged camera indexes in order. It draws and raises the event whenever the
        /// list is non-null.
        /// </summary>
        public void UpdateEventViewFromAssociatedCamList(string siteID, bool[] associatedCamList, int maxNumOfCam, bool isShowInSpotWindows)
        {
            if (associatedCamList != null)
            {
                AsyncLogWriter.logMessage(this, "UpdateEventFromAssociatedCam, siteID=" + siteID + ",maxNumOfCam=" + maxNumOfCam);

                m_isShowInSpotWindows = isShowInSpotWindows;

                m_siteID = siteID;

                // find camera needed
                int numOfCameraNeeded = 0;

                for (int cami = 0; cami < associatedCamList.Length; cami++)
                {
                    if (associatedCamList[cami])
                    {
                        numOfCameraNeeded++;
                    }
                }

                if (numOfCameraNeeded > maxNumOfCam)
                {
                    numOfCameraNeeded = maxNumOfCam;
                }

                VideoView vv = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(numOfCameraNeeded);

                //Video view set done, get camera needed count 
 
                int k = 0;

                // The bound limits the camera index, not the count. With flags [false, true, true,
                // true] and maxNumOfCam 2, the view is sized for 2, but only camera 1 is placed,
                // because indexes 2 and 3 are never reached.
                for (int cami = 0; cami < maxNumOfCam && cami < associatedCamList.Length; cami++)
                {
                    if (associatedCamList[cami])
                    {
                        //Arrange cam list to view
                        vv.VideoPanels[k].SiteID = siteID;
                        vv.VideoPanels[k].CamIndex = cami;
                        k++;
                    }
                }

                // Finally change connection and draw the video view
                m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(vv));

                if (OnEventAssociatedCamChangedEvent != null)
                    OnEventAssociatedCamChangedEvent(m_isShowInSpotWindows, vv);
            }
        }

        /// <summary>
        /// Same sizing and placement as the single-site update, but it does not log, change stored
        /// state, connect or draw. It returns the arranged view, or null when the flag list is
        /// null.
        /// </summary>
        public VideoView GetEventViewFromAssociatedCamList(string siteID, bool[] associatedCamList, int maxNumOfCam)
        {
            if (associatedCamList != null)
            {
                // find camera needed
                int numOfCameraNeeded = 0;

                for (int cami = 0; cami < associatedCamList.Length; cami++)
                {
                    if (associatedCamList[cami])
                    {
                        numOfCameraNeeded++;
                    }
                }

                if (numOfCameraNeeded > maxNumOfCam)
                {
                    numOfCameraNeeded = maxNumOfCam;
                }

                VideoView vv = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(numOfCameraNeeded);

                //Video view set done, get camera needed count 

                int k = 0;

                // With the same index bound as the update, k never exceeds the capped count, so
                // every write stays within the sized view.
                for (int cami = 0; cami < maxNumOfCam && cami < associatedCamList.Length; cami++)
                {
                    if (associatedCamList[cami])
                    {
                        //Arrange cam list to view
                        vv.VideoPanels[k].SiteID = siteID;
                        vv.VideoPanels[k].CamIndex = cami;
                        k++;
                    }
                }

                return vv;
            }

            return null;
        }

        /// <summary>
        /// Reports whether two site-to-flags maps hold the same keys and flags. Flags are compared
        /// over the length of the array in a: a shorter array in b throws inside the try and gives
        /// false, while extra entries in b are not checked. A null argument also ends in false
        /// through the catch, and a different key count returns false without comparing.
        /// </summary>
        public static bool isSameCamList(Dictionary<string, bool[]> a, Dictionary<string, bool[]> b)
        {
            try
            {
                if (a.Count == b.Count)
                {
                    bool[] camFlagsA;
                    bool[] camFlagsB;
                    foreach (string viewKey in a.Keys)
                    {
                        if (b.ContainsKey(viewKey))
                        {
                            camFlagsA = a[viewKey];
                            camFlagsB = b[viewKey];

                            for (int x = 0; x < camFlagsA.Length; x++)
                            {
                                if (camFlagsA[x] != camFlagsB[x])
                                    return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // The counts match and every key of a is in b, so both maps have the same key
                    // set.
                    return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
        #endregion
    }
}
