/*
 * Arranges camera connections into video view layouts and reports what is connected, working over
 * the shared table m_sdkConnectionInfoList, where each entry ties an SDK index to a site, a camera
 * and two states: the actual connection state and the pending request state. Methods that read or
 * change that table hold m_lockMappingTableReadWrite, while the redial list and the error list
 * each have their own lock. Most layout methods fill the panels of a VideoView in place from the
 * table and return the same object. They treat an entry as occupied when it is connected with no
 * pending request, connecting, or waiting on a connect or a swap. The disconnect methods only
 * rewrite flags and request states and then call UpdateConnection or UpdateConnectionWithOutIC,
 * while AppendConnectionToTheView hands its new requests to ConnectCamerasByList before calling
 * UpdateConnection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeLin;
using ObneTro;
using CommonClass;
using System.Windows.Forms;
using RemoteController;

namespace VV
{
    /// <summary>Declare all sdk role in each role has maximum connection and provide interface to connect and disconnect from external caller</summary>
    public partial class ConnectionManager : IDisposable
    {
        #region public interface

        /// <summary>Print the debug information of this class and the SDKContainer class</summary>
        public void PrintDebugInformation()
        {
            // The whole dump is wrapped so that any exception, such as an entry whose SDKIndex
            // lies outside m_sdkContainer, ends the output early and is logged instead of thrown
            // to the caller.
            try
            {
                // Holding the table lock keeps other code that uses this lock from changing
                // entries while they are printed, so the lines describe one consistent moment.
                lock (m_lockMappingTableReadWrite)
                {
                    try
                    {
                        // A failure in the first container's own dump is swallowed here so that
                        // the table listing below still runs.
                        m_sdkContainer[0].PrintDebugInformation();
                    }
                    catch
                    {
                    }
                    MelveTix.AsyncLogWriter.logMessage(this, m_unitType + "->------PrintDebugInformation------");
                    for (int index = 0; index < m_sdkConnectionInfoList.Count; index++)
                    {
                        SDKConnection sdkConnection = m_sdkConnectionInfoList[index];
                        // Each line shows one entry's site, camera, both states and the live state
                        // of the container its SDKIndex points to; an index outside m_sdkContainer
                        // throws and stops the rest of the listing.
                        MelveTix.AsyncLogWriter.logMessage(this, 
                            m_unitType + "->SCIL[" + 
                            index + "]:" + 
                            "SiteID=" + sdkConnection.CurrentSiteID + "," + 
                            "CamID=" + sdkConnection.CurrentCamIndex + "," + 
                            "ConnState=" + sdkConnection.CurrentConnectionState + "," + 
                            "ReqState=" + sdkConnection.CurrentRequestConnectionState + "," + 
                            "SDKIdx=" + sdkConnection.SDKIndex + "," + 
                            "SDKState=" + m_sdkContainer[sdkConnection.SDKIndex].GetState() + "," + 
                            "ShowError=" + sdkConnection.IsNeedToShowErrorMessage);
                    }
                }

                // The thread and redial figures are read after the table lock is released, so they
                // may be a moment apart from the table lines above.
                MelveTix.AsyncLogWriter.logMessage(this, m_unitType + "->Current thread status = " + _status);
                // The worker thread may not exist yet, in which case only the status field is
                // logged.
                if (m_handleConnectionThread != null)
                {
                    MelveTix.AsyncLogWriter.logMessage(this, m_unitType + "->Thread status=" + m_handleConnectionThread.IsAlive);
                }
                MelveTix.AsyncLogWriter.logMessage(this, m_unitType + "->RedialSiteList count=" + m_redialSiteList.Count);
                MelveTix.AsyncLogWriter.logMessage(this, m_unitType + "->------PrintDebugInformation------");
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Get variant snapshot image
        /// </summary>
        /// <param name="camIndex">Camera index</param>
        /// <param name="returnCode">return code</param>
        /// <param name="width">image width, not overlay width</param>
        /// <param name="height">image height, not overlay height</param>
        /// <param name="imgSize">image byte length, not overlay byte length</param>
        /// <param name="imgDateTimeString">image capture time</param>
        /// <param name="overlayWidth">overlay duration width</param>
        /// <param name="overlayHeight">overlay duration height</param>
        /// <param name="overlay">overlay duration variant</param>
        /// <param name="needOverlay">need overlay or not</param>
        /// <param name="sdkID">request sdk id</param>
        /// <returns>image variant</returns>
        public object GetVariantImage(short camIndex, ref short returnCode, ref short width, ref short height,
            ref int imgSize, ref string imgDateTimeString, int sdkID, ref short overlayWidth, ref short overlayHeight,
            ref object overlay, bool needOverlay)
        {
            try
            {
                // Delegates to the container chosen by sdkID; the ref outputs hold whatever that
                // container wrote before it returned or threw.
                return m_sdkContainer[sdkID].GetVariantImage(camIndex, ref returnCode, ref width, ref height, ref imgSize,
                                             ref imgDateTimeString, ref overlayWidth, ref overlayHeight, ref overlay,
                                             needOverlay);
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }

            // Reached only after an exception, including an sdkID outside m_sdkContainer, so
            // callers must treat null as no image.
            return null;
        }

        #region main method to connect VMS

        /// <summary>Get the connection info mapped to the given sdk index</summary>
        public SDKConnection GetSDKConnectionInfo(int sdkIndex)
        {
            // Returns the first entry whose SDKIndex matches, or null when none does; later
            // entries with the same index are never reached.
            lock (m_lockMappingTableReadWrite)
            {
                for (int index = 0; index < m_sdkConnectionInfoList.Count; index++)
                {
                    var scInfo = m_sdkConnectionInfoList[index];

                    if (scInfo.SDKIndex == sdkIndex)
                        return scInfo;
                }
                return null;
            }
        }

        /// <summary>
        /// Writes into each panel the site and camera its SDK slot is showing or about to show.
        /// Panels whose SDKIndex matches no entry are left unchanged, and the view passed in is the
        /// one changed and returned.
        /// </summary>
        public VideoViewXml.VideoView SetVideoViewSiteIDAndCamIndexBasedOnSDK(VideoViewXml.VideoView view)
        {
            try
            {
                lock (m_lockMappingTableReadWrite)
                {
                    for (int panelIndex = 0; panelIndex < view.Count; panelIndex++)
                    {
                        for (int mapTableIndex = 0; mapTableIndex < m_sdkConnectionInfoList.Count; mapTableIndex++)
                        {
                            var scInfo = m_sdkConnectionInfoList[mapTableIndex];
                            if (view.VideoPanels[panelIndex].SDKIndex == scInfo.SDKIndex)
                            {
                                // While a swap is pending the Current fields still hold the old
                                // camera, so the Temp fields, which hold the camera about to be
                                // shown, are written instead.
                                if (scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect ||
                                    scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther)
                                {
                                    view.VideoPanels[panelIndex].SiteID = scInfo.TempSiteID;
                                    view.VideoPanels[panelIndex].CamIndex = scInfo.TempCamIndex;
                                    break;
                                }
                                view.VideoPanels[panelIndex].SiteID = scInfo.CurrentSiteID;
                                view.VideoPanels[panelIndex].CamIndex = scInfo.CurrentCamIndex;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }

            return view;
        }

        /// <summary>
        /// Merges new camera requests with the slots already in use, picks a layout big enough for
        /// both (limited to maxNumOfConnection), gives each request the SDK index of a free
        /// non-spot panel and starts those connections. requestSDKConnectionList is edited in
        /// place: requests already shown are removed and the rest receive their SDKIndex.
        /// </summary>
        public VideoViewXml.VideoView AppendConnectionToTheView(VideoViewXml.VideoView currentView,
                                                  List<RequestSDKConnection> requestSDKConnectionList,
                                                  int maxNumOfConnection,
                                                  ref bool isFull,
                                                  bool useSuitableVideoView)
        {
            // A default 1x1 view is returned if an exception occurs before resultView is
            // replaced.
            VideoViewXml.VideoView resultView = VideoViewXml.VideoViewCollections.GetVideoView(VideoViewXml.VideoViewStyles.Style.view1x1);
            try
            {
                lock (m_lockMappingTableReadWrite)
                {
                    // isFull is reset on every call and set again only when the request has to be
                    // cut down to maxNumOfConnection.
                    isFull = false;

                    int numOfConnectedCam = 0;

                    // Counts occupied entries; these keep their panels, and the new requests are
                    // placed after them.
                    for (int index = 0; index < m_sdkConnectionInfoList.Count; index++)
                    {
                        SDKConnection sdkConnection = m_sdkConnectionInfoList[index];
                        if ((sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected && sdkConnection.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.None) ||
                            (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connecting ||
                             sdkConnection.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForConnect ||
                             sdkConnection.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect ||
                             sdkConnection.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther))
                            numOfConnectedCam++;
                    }

                    // Drops every request whose site and camera already sit on an occupied entry,
                    // so the same camera is not opened twice.
                    for (int index = 0; index < requestSDKConnectionList.Count; index++)
                    {
                        RequestSDKConnection requestSDKConnection = requestSDKConnectionList[index];
                        // Site IDs are compared as integers, so "07" and "7" match; a non-numeric
                        // ID throws, which skips to the catch below, after which only
                        // UpdateConnection runs.
                        int siteID = Convert.ToInt32(requestSDKConnection.SiteID);
                        int camIndex = requestSDKConnection.CamIndex;

                        for (int mapIndex = 0; mapIndex < m_sdkConnectionInfoList.Count; mapIndex++)
                        {
                            var scInfo = m_sdkConnectionInfoList[mapIndex];
                            if ((scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected && scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.None) ||
                                (scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connecting ||
                                scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForConnect ||
                                scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect ||
                                scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther))
                            {
                                if (Convert.ToInt32(scInfo.CurrentSiteID) == siteID && scInfo.CurrentCamIndex == camIndex)
                                {
                                    // RemoveAt shifts later requests down one place, so index is
                                    // set to -1 and the loop's increment restarts the scan at 0.
                                    requestSDKConnectionList.RemoveAt(index);
                                    index = -1;
                                    break;
                                }
                            }
                        }
                    }

                    // Example: 3 occupied entries and 2 remaining requests give numOfMixed = 5; a
                    // 4-panel view is too small, so a layout for 5 is chosen, or one for
                    // maxNumOfConnection if that is smaller, with isFull set.
                    int numOfNeededCon = requestSDKConnectionList.Count;
                    int numOfMixed = numOfConnectedCam + numOfNeededCon;

                    // The layout is enlarged only when the current view lacks room; otherwise the
                    // existing style is kept unless useSuitableVideoView asks for a layout sized
                    // to numOfMixed.
                    if (currentView.Count < numOfMixed)
                    {
                        MelveTix.AsyncLogWriter.logMessage(this, m_unitType + "->Current view is not empty slot to display");
                        if (numOfMixed > maxNumOfConnection)
                        {
                            isFull = true;
                            MelveTix.AsyncLogWriter.logMessage(this, m_unitType + "->Limit the connection to max=" + maxNumOfConnection);
                            numOfMixed = maxNumOfConnection;
                        }
                        resultView = VideoViewXml.VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(numOfMixed);
                        // Arranging by connected sites moves the occupied entries into the leading
                        // panels so that the new requests can follow them from numOfConnectedCam
                        // onward.
                        resultView = GetVideoViewArrangeByConnectedSite(resultView);
                    }
                    else
                    {

                        if (!useSuitableVideoView)
                        {
                            resultView = GetVideoViewArrangeByConnectedSite(VideoViewXml.VideoViewCollections.GetVideoView(currentView.Style));
                        }
                        else
                        {
                            // This layout is not passed through
                            // GetVideoViewArrangeByConnectedSite, so its panels keep the SDK
                            // indices the collection assigns.
                            resultView = VideoViewXml.VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(numOfMixed);
                        }

                    }

                    // Spot panels are skipped: index-- cancels the loop's increment so the same
                    // request tries the next panel. Requests left over once viewIndex reaches
                    // resultView.Count are not connected; with maxNumOfConnection 4, 3 occupied
                    // entries, 2 requests and a 4-panel layout, only the first request gets panel
                    // 3.
                    int viewIndex = numOfConnectedCam;
                    List<RequestSDKConnection> connectionList = new List<RequestSDKConnection>();
                    for (int index = 0; index < requestSDKConnectionList.Count; index++)
                    {
                        if (viewIndex < resultView.Count)
                        {
                            if (resultView.VideoPanels[viewIndex].IsSpot)
                            {
                                index--;
                                viewIndex++;
                            }
                            else
                            {
                                RequestSDKConnection sdkConnection = requestSDKConnectionList[index];
                                // The request takes the SDK index of the panel it will be drawn
                                // in; the element is read, changed and written back into the list.
                                sdkConnection.SDKIndex = resultView.VideoPanels[viewIndex++].SDKIndex;
                                requestSDKConnectionList[index] = sdkConnection;
                                connectionList.Add(requestSDKConnectionList[index]);
                            }
                        }
                    }
                    // The call is made while the table lock is still held, so other code using
                    // that lock cannot change the table between the counting above and this call.
                    ConnectCamerasByList(connectionList, true);
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            // UpdateConnection runs after the lock is released and is reached even when an
            // exception was caught above.
            UpdateConnection();
            return resultView;
        }

        #endregion

        #region disconnect methods

        /// <summary>
        /// Blanks the site of each panel whose SDK slot is not connected or is waiting to
        /// disconnect, so no camera is shown there; the panel's CamIndex and SDKIndex are kept.
        /// </summary>
        public VideoViewXml.VideoView ClearSiteIDInVideoViewBasedOnDisconnectedSite(VideoViewXml.VideoView view)
        {
            try
            {
                lock (m_lockMappingTableReadWrite)
                {
                    for (int panelIndex = 0; panelIndex < view.Count; panelIndex++)
                    {
                        // There is no break, so if several entries share a panel's SDKIndex, any
                        // one of them in the matching state blanks the site.
                        for (int index = 0; index < m_sdkConnectionInfoList.Count; index++)
                        {
                            var scInfo = m_sdkConnectionInfoList[index];
                            if (view.VideoPanels[panelIndex].SDKIndex == scInfo.SDKIndex)
                            {
                                // Pending connects such as Connecting or WaitForConnect also blank
                                // the site, since only Connected passes the first test.
                                if (scInfo.CurrentConnectionState != SDKConnection.ConnectionState.Connected ||
                                    scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnect)
                                {
                                    view.VideoPanels[panelIndex].SiteID = "";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }

            return view;
        }

        /// <summary>Disconnect all the connections and clear the error list, then update the connection without IC</summary>
        public void DisconnectAllWithoutIC()
        {
            try
            {
                // The redial list is cleared only when auto redial is on; otherwise it is left as
                // it is.
                if (m_isAutoRedialEnabled)
                {
                    lock (m_lockRedialSiteList)
                    {
                        m_redialSiteList.Clear();
                    }
                }

                // OnConnectionErrorUpdatedEvent handlers run while m_lockSDKConnectionErrorList is
                // held.
                lock (m_lockSDKConnectionErrorList)
                {
                    for (int index = 0; index < m_sdkConnectionErrorInfoList.Count; index++)
                    {
                        string siteID = "";
                        SDKConnectionErrorInfo errorInfo = m_sdkConnectionErrorInfoList[index];
                        siteID = errorInfo.siteID;
                        m_sdkConnectionErrorInfoList.Remove(errorInfo);
                        // Resetting index to -1 after Remove restarts from the head, which empties
                        // the whole list one entry at a time. OnConnectionErrorUpdatedEvent is raised once for each removed
                        // site with false.
                        index = -1;
                        if (OnConnectionErrorUpdatedEvent != null)
                        {
                            OnConnectionErrorUpdatedEvent(this, siteID, false);
                        }
                    }
                }

                lock (m_lockMappingTableReadWrite)
                {
                    // IsNeedToRedial is cleared on every entry before its request state is
                    // rewritten.
                    for (int index = 0; index < m_sdkConnectionInfoList.Count; index++)
                    {
                        SDKConnection sdkConnection = m_sdkConnectionInfoList[index];
                        sdkConnection.IsNeedToRedial = false;
                        // Each pending request becomes the disconnect it implies. Entries in a
                        // request state not listed, such as WaitForDisconnect, are left alone.
                        switch (sdkConnection.CurrentRequestConnectionState)
                        {
                            case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                // The old camera is still up, so its disconnect is kept, but the
                                // Temp target it was to swap to is dropped.
                                sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                sdkConnection.TempSiteID = "";
                                sdkConnection.TempCamIndex = 0;
                                break;
                            case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                // The disconnect is already running, so only the queued connect
                                // held in the Temp fields is cancelled.
                                sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                sdkConnection.TempSiteID = "";
                                sdkConnection.TempCamIndex = 0;
                                break;
                            case SDKConnection.RequestConnectionState.None:
                                // Idle entries stay as they are; only entries with a live,
                                // starting or ending link are marked to disconnect.
                                if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected ||
                                    sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connecting ||
                                    sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Disconnecting)
                                {
                                    sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                }
                                break;
                            case SDKConnection.RequestConnectionState.WaitForConnect:
                                // Nothing has been opened yet, so the entry goes straight back to
                                // idle and its target site and camera are wiped.
                                sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                sdkConnection.CurrentSiteID = "";
                                sdkConnection.CurrentCamIndex = 0;
                                sdkConnection.TempSiteID = "";
                                sdkConnection.TempCamIndex = 0;
                                break;
                        }
                    }
                }

                // Only flags and request states were changed above; UpdateConnectionWithOutIC is
                // called after the table lock is released.
                UpdateConnectionWithOutIC();
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>Prepare all the sdk containers for closing</summary>
        public void PreClose()
        {
            // There is no try here, so an exception from one container's PreClose stops the calls
            // for the containers after it.
            for (int index = 0; index < m_sdkContainer.Length; index++)
            {
                m_sdkContainer[index].PreClose();
            }
        }

        /// <summary>Disconnect all the connections and clear the error list</summary>
        public void DisconnectAll()
        {
            try
            {
                if (m_isAutoRedialEnabled)
                {
                    lock (m_lockRedialSiteList)
                    {
                        m_redialSiteList.Clear();
                    }
                }

                // Unlike DisconnectAllWithoutIC, the errors are removed without raising
                // OnConnectionErrorUpdatedEvent; index = -1 restarts from the head after each
                // Remove until the list is empty.
                lock (m_lockSDKConnectionErrorList)
                {
                    for (int index = 0; index < m_sdkConnectionErrorInfoList.Count; index++)
                    {
                        SDKConnectionErrorInfo errorInfo = m_sdkConnectionErrorInfoList[index];
                        m_sdkConnectionErrorInfoList.Remove(errorInfo);
                        index = -1;
                    }
                }

                lock (m_lockMappingTableReadWrite)
                {
                    for (int index = 0; index < m_sdkConnectionInfoList.Count; index++)
                    {
                        SDKConnection sdkConnection = m_sdkConnectionInfoList[index];
                        sdkConnection.IsNeedToRedial = false;
                        // The transitions match DisconnectAllWithoutIC: a swap keeps its
                        // disconnect, a queued connect is cancelled and an active entry with no
                        // request is marked WaitForDisconnect.
                        switch (sdkConnection.CurrentRequestConnectionState)
                        {
                            case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                sdkConnection.TempSiteID = "";
                                sdkConnection.TempCamIndex = 0;
                                break;
                            case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                sdkConnection.TempSiteID = "";
                                sdkConnection.TempCamIndex = 0;
                                break;
                            case SDKConnection.RequestConnectionState.None:
                                if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected ||
                                    sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connecting ||
                                    sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Disconnecting)
                                {
                                    sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                }
                                break;
                            case SDKConnection.RequestConnectionState.WaitForConnect:
                                sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                sdkConnection.CurrentSiteID = "";
                                sdkConnection.CurrentCamIndex = 0;
                                sdkConnection.TempSiteID = "";
                                sdkConnection.TempCamIndex = 0;
                                break;
                        }
                    }
                }

                // The other difference from DisconnectAllWithoutIC is that UpdateConnection is
                // called here instead of UpdateConnectionWithOutIC.
                UpdateConnection();
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        #endregion

        #region view preparetion method

        /// <summary>
        /// Returns the page index last chosen by GetVideoViewArrangeByConnectedSiteWithGroups,
        /// without locking.
        /// </summary>
        public int GetLastVideoGroupIndex()
        {
            return m_lastVideoGroupIndex;
        }

        /// <summary>
        /// Finds the index-th entry that is Connected, skipping any entry whose SDKIndex equals
        /// exceptedSdkIndex, and copies its site and camera out; the request state is not checked.
        /// </summary>
        public bool GetConnectedSiteInfo(int index, int exceptedSdkIndex, ref string siteID, ref int camIndex)
        {
            lock (m_lockMappingTableReadWrite)
            {
                int count = 0;
                int numOfConn = GetNumOfConnection();
                // An index at or past the count from GetNumOfConnection wraps to 0, so index 5
                // with 3 connections asks for the first one; with no connections the method
                // returns false and leaves siteID and camIndex untouched.
                if (index >= numOfConn)
                {
                    index = 0;
                }
                if (numOfConn == 0)
                {
                    return false;
                }

                // If there are fewer qualifying entries than index + 1, the loop ends and false is
                // returned with the refs unchanged.
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    var scInfo = m_sdkConnectionInfoList[i];
                    if (scInfo.SDKIndex != exceptedSdkIndex)
                    {
                        if (scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected)
                        {
                            if (count == index)
                            {
                                siteID = scInfo.CurrentSiteID;
                                camIndex = scInfo.CurrentCamIndex;
                                return true;
                            }
                            count++;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>Get view arranged by the current connection state</summary>
        /// <param name="view">View</param>
        public VideoViewXml.VideoView GetVideoViewArrangeByConnectedSiteWithGroups(VideoViewXml.VideoView view)
        {
            try
            {
                // Each call moves to the next page before laying out, so repeated calls cycle
                // through the groups of occupied entries.
                m_lastVideoGroupIndex++;
                int iNumPanel = view.VideoPanels.Count;
                // Pages are the whole number of full views the table fills, plus one extra for a
                // 9-panel view: 20 entries give 5 pages with 4 panels and 2 + 1 = 3 with 9. A view
                // with no panels divides by zero, which the catch logs before the view is returned
                // unchanged.
                int totalGroupCount = m_sdkConnectionInfoList.Count / iNumPanel;
                if (view.Count == 9)
                {
                    totalGroupCount++;
                }
                // When a view that is not 9 panels has more panels than the table has entries,
                // totalGroupCount is 0 and this forces page 0.
                if (m_lastVideoGroupIndex >= totalGroupCount)
                {
                    m_lastVideoGroupIndex = 0;
                }
                int numOfArranged;
                int numOfConn = 0;
                int mapTableIndexPostion = 0;
                List<int> arrangedSDK = new List<int>();
                int countConnect = 0;
                int maxConnect = 0;
                lock (m_lockMappingTableReadWrite)
                {
                    // Tries pages until one places at least one panel, giving up after
                    // totalGroupCount tries; maxConnect counts the tries.
                    do
                    {
                        numOfArranged = 0;
                        numOfConn = 0;
                        mapTableIndexPostion = 0;
                        arrangedSDK.Clear();
                        // numOfConn counts distinct occupied entries in table order, and only
                        // those whose count falls in (iNumPanel*page, iNumPanel*(page+1)] are
                        // placed; with 4 panels on page 1 the 5th to 8th occupied entries go to
                        // panels 0 to 3.
                        for (int panelIndex = 0; panelIndex < view.Count; panelIndex++)
                        {
                            // Each panel resumes scanning at the entry last placed; that entry is
                            // already in arrangedSDK, so it is neither counted nor placed again.
                            for (int mapTableIndex = mapTableIndexPostion;
                                mapTableIndex < m_sdkConnectionInfoList.Count;
                                mapTableIndex++)
                            {
                                var scInfo = m_sdkConnectionInfoList[mapTableIndex];

                                if ((scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected && scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.None) ||
                                    (scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connecting ||
                                        scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForConnect ||
                                        scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect ||
                                        scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther))
                                {
                                    if (!arrangedSDK.Contains(scInfo.SDKIndex))
                                    {
                                        numOfConn++;
                                        arrangedSDK.Add(scInfo.SDKIndex);
                                        if (numOfConn > iNumPanel * m_lastVideoGroupIndex &&
                                            numOfConn <= iNumPanel * (m_lastVideoGroupIndex + 1))
                                        {
                                            // countConnect remembers the last panel filled, which
                                            // is where the 9-panel padding below starts.
                                            countConnect = panelIndex;
                                            view.VideoPanels[panelIndex].SDKIndex = scInfo.SDKIndex;

                                            // As in SetVideoViewSiteIDAndCamIndexBasedOnSDK, a
                                            // pending swap shows the Temp camera rather than the
                                            // old one.
                                            if (scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect ||
                                                scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther)
                                            {
                                                view.VideoPanels[panelIndex].SiteID = scInfo.TempSiteID;
                                                view.VideoPanels[panelIndex].CamIndex = scInfo.TempCamIndex;
                                            }
                                            else
                                            {
                                                view.VideoPanels[panelIndex].SiteID = scInfo.CurrentSiteID;
                                                view.VideoPanels[panelIndex].CamIndex = scInfo.CurrentCamIndex;
                                            }
                                            mapTableIndexPostion = mapTableIndex;
                                            numOfArranged++;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        maxConnect++;
                        // An empty page moves on to the next one, wrapping to 0, so the call lands
                        // on a page with something on it unless every try was empty.
                        if (numOfArranged == 0 && maxConnect < totalGroupCount)
                        {
                            m_lastVideoGroupIndex++;
                            if (m_lastVideoGroupIndex >= totalGroupCount)
                            {
                                m_lastVideoGroupIndex = 0;
                            }
                        }
                    } while (numOfArranged == 0 && maxConnect < totalGroupCount);

                    List<int> arrangedSDK2 = new List<int>();
                    // On the last page of a 9-panel view, panels after the last filled one get
                    // SDKIndex 32767 and no site, one panel for each distinct occupied entry
                    // found; these panels are added to numOfArranged.
                    if (m_lastVideoGroupIndex + 1 >= totalGroupCount && view.Count == 9)
                    {
                        for (int panelIndex = countConnect + 1; panelIndex < view.Count; panelIndex++)
                        {
                            for (int mapTableIndex = 0;
                               mapTableIndex < m_sdkConnectionInfoList.Count;
                               mapTableIndex++)
                            {
                                countConnect = panelIndex;
                                var scInfo = m_sdkConnectionInfoList[mapTableIndex];

                                if ((scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected && scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.None) ||
                                    (scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connecting ||
                                        scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForConnect ||
                                        scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect ||
                                        scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther))
                                {
                                    if (!arrangedSDK2.Contains(scInfo.SDKIndex))
                                    {
                                        arrangedSDK2.Add(scInfo.SDKIndex);
                                        view.VideoPanels[panelIndex].SDKIndex = 32767;
                                        view.VideoPanels[panelIndex].SiteID = "";
                                        view.VideoPanels[panelIndex].CamIndex = 0;
                                        mapTableIndexPostion = mapTableIndex;
                                        numOfArranged++;
                                        break;
                                    }
                                }
                            }
                        }
                    }


                    // Panels from numOfArranged onward are bound to table entries not yet in
                    // arrangedSDK, with a blank site and camera 0. arrangedSDK already holds every
                    // occupied entry counted above, so these go to other entries; once the table
                    // runs out, the remaining panels keep their previous values.
                    for (int panelIndex = numOfArranged; panelIndex < view.Count; panelIndex++)
                    {
                        for (int mapTableIndex = 0;
                            mapTableIndex < m_sdkConnectionInfoList.Count;
                            mapTableIndex++)
                        {
                            var scInfo = m_sdkConnectionInfoList[mapTableIndex];

                            if (!arrangedSDK.Contains(scInfo.SDKIndex))
                            {
                                arrangedSDK.Add(scInfo.SDKIndex);
                                view.VideoPanels[panelIndex].SDKIndex = scInfo.SDKIndex;
                                view.VideoPanels[panelIndex].SiteID = "";
                                view.VideoPanels[panelIndex].CamIndex = 0;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }

            return view;
        }

        public VideoViewXml.VideoView UpdateVideoViewBasedOnConnection(VideoViewXml.VideoView view)
        {
            // There is no try here, so an exception reaches the caller while the lock is released
            // on the way out.
            lock (m_lockMappingTableReadWrite)
            {
                for (int panelIndex = 0; panelIndex < view.Count; panelIndex++)
                {
                    // Panels with an empty site are skipped; for the others, only the first entry
                    // matching the panel's SDKIndex decides.
                    if (view.VideoPanels[panelIndex].SiteID != "")
                    {
                        for (int mapTableIndex = 0; mapTableIndex < m_sdkConnectionInfoList.Count; mapTableIndex++)
                        {
                            var scInfo = m_sdkConnectionInfoList[mapTableIndex];
                            if (scInfo.SDKIndex == view.VideoPanels[panelIndex].SDKIndex)
                            {
                                // An occupied entry leaves the panel as it is; any other state
                                // clears the panel's site and camera.
                                if ((scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected && scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.None) ||
                                (scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connecting ||
                                    scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForConnect ||
                                    scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect ||
                                    scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther))
                                {
                                    break;
                                }
                                else
                                {
                                    view.VideoPanels[panelIndex].SiteID = "";
                                    view.VideoPanels[panelIndex].CamIndex = 0;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return view;
        }

        /// <summary>Get view arranged by the current connection state</summary>
        /// <param name="view">View</param>
        public VideoViewXml.VideoView GetVideoViewArrangeByConnectedSite(VideoViewXml.VideoView view)
        {
            try
            {
                // Two passes: the first assigns entries to panels by panel type, and the second
                // gives panels still without a site an unused slot.
                List<int> arrangedSDK = new List<int>();
                bool isCamConnectedForPIP = false;

                lock (m_lockMappingTableReadWrite)
                {
                    for (int panelIndex = 0; panelIndex < view.Count; panelIndex++)
                    {
                        // A spot panel takes the first entry that is not occupied, that is,
                        // neither connected with no request nor pending a connect, along with its
                        // current site; each entry is used once across all panels.
                        if (view.VideoPanels[panelIndex].IsSpot)
                        {
                            for (int mapTableIndex = 0; mapTableIndex < m_sdkConnectionInfoList.Count; mapTableIndex++)
                            {
                                var scInfo = m_sdkConnectionInfoList[mapTableIndex];
                                if (scInfo.CurrentConnectionState != SDKConnection.ConnectionState.Connected ||
                                    scInfo.CurrentRequestConnectionState != SDKConnection.RequestConnectionState.None)
                                {
                                    if (scInfo.CurrentConnectionState != SDKConnection.ConnectionState.Connecting &&
                                        scInfo.CurrentRequestConnectionState != SDKConnection.RequestConnectionState.WaitForConnect &&
                                        scInfo.CurrentRequestConnectionState != SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect &&
                                        scInfo.CurrentRequestConnectionState != SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther)
                                    {
                                        if (!arrangedSDK.Contains(scInfo.SDKIndex))
                                        {
                                            view.VideoPanels[panelIndex].SDKIndex = scInfo.SDKIndex;
                                            view.VideoPanels[panelIndex].SiteID = scInfo.CurrentSiteID;
                                            view.VideoPanels[panelIndex].CamIndex = scInfo.CurrentCamIndex;

                                            arrangedSDK.Add(scInfo.SDKIndex);
                                            // Once any spot panel has been given an entry, the
                                            // second pass leaves spot panels with an empty site
                                            // alone.
                                            isCamConnectedForPIP = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-spot panels take occupied entries in table order, so the first
                            // occupied entry goes to the first non-spot panel, the second to the
                            // next, and so on; once the occupied entries run out, later panels are
                            // not changed here.
                            for (int mapTableIndex = 0;
                                mapTableIndex < m_sdkConnectionInfoList.Count;
                                mapTableIndex++)
                            {
                                var scInfo = m_sdkConnectionInfoList[mapTableIndex];
                                if ((scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected && scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.None) ||
                                (scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connecting ||
                                    scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForConnect ||
                                    scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect ||
                                    scInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther))
                                {
                                    if (!arrangedSDK.Contains(scInfo.SDKIndex))
                                    {
                                        view.VideoPanels[panelIndex].SDKIndex = scInfo.SDKIndex;
                                        view.VideoPanels[panelIndex].SiteID = scInfo.CurrentSiteID;
                                        view.VideoPanels[panelIndex].CamIndex = scInfo.CurrentCamIndex;
                                        arrangedSDK.Add(scInfo.SDKIndex);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    for (int panelIndex = 0; panelIndex < view.Count; panelIndex++)
                    {
                        // Panels whose site is still empty, including ones just given an entry
                        // with an empty CurrentSiteID, are bound to any entry not yet used, with
                        // site cleared and camera 0; if every entry is used, the panel keeps its
                        // values.
                        if (view.VideoPanels[panelIndex].SiteID == "")
                        {
                            if (!(view.VideoPanels[panelIndex].IsSpot && isCamConnectedForPIP))
                            {
                                for (int mapTableIndex = 0;
                                    mapTableIndex < m_sdkConnectionInfoList.Count;
                                    mapTableIndex++)
                                {
                                    var scInfo = m_sdkConnectionInfoList[mapTableIndex];

                                    if (!arrangedSDK.Contains(scInfo.SDKIndex))
                                    {
                                        arrangedSDK.Add(scInfo.SDKIndex);
                                        view.VideoPanels[panelIndex].SDKIndex = scInfo.SDKIndex;
                                        view.VideoPanels[panelIndex].SiteID = "";
                                        view.VideoPanels[panelIndex].CamIndex = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }

            return view;
        }

        public List<int> GetAllConnectedSiteSdkIndex()
        {
            // Each SDK index with a Connected entry is returned once, in table order. The request
            // state is ignored, so an entry waiting to disconnect or swap still counts, and an
            // exception returns the list built so far.
            List<int> resultList = new List<int>();
            try
            {
                lock (m_lockMappingTableReadWrite)
                {
                    for (int index = 0; index < m_sdkConnectionInfoList.Count; index++)
                    {
                        var scInfo = m_sdkConnectionInfoList[index];

                        if (scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected)
                        {
                            if (!resultList.Contains(scInfo.SDKIndex))
                            {
                                resultList.Add(scInfo.SDKIndex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }

            return resultList;
        }

        public List<string> GetAllConnectedSitesID()
        {
            // Only Connected entries with a non-empty site are included.
            List<string> resultList = new List<string>();
            try
            {
                lock (m_lockMappingTableReadWrite)
                {
                    for (int index = 0; index < m_sdkConnectionInfoList.Count; index++)
                    {
                        var scInfo = m_sdkConnectionInfoList[index];

                        if (scInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected)
                        {
                            if (!resultList.Contains(scInfo.CurrentSiteID) && !string.IsNullOrEmpty(scInfo.CurrentSiteID))
                            {
                                // The ID is passed through an int, so "007" is returned as "7"; a
                                // non-numeric ID throws, the catch logs it, and the list built so
                                // far is returned.
                                resultList.Add(Convert.ToInt32(scInfo.CurrentSiteID).ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }

            return resultList;
        }

        #endregion

        #endregion
    }
}
