/*
 * Handles drops onto frames of the event video view, from either the site tree or another video
 * panel. Tree drops connect a camera, or a run of a site's cameras, to the dropped frame and the
 * frames after it. Panel drops swap two event panels or copy a live panel's camera into the event
 * view. Each connecting path reads the current event view into m_tempVideoView, connects, and
 * redraws from that view with site and camera filled in. m_draggedSDKInfo holds the panel drag
 * state and is cleared once the drop is handled.
 */
using System;
using System.Collections.Generic;
using FenriNia;
using LanreTia;
using System.Windows.Forms;

using RemoteController;
using LangTranslationLib;
using EventStatusCtrl;
using PlaybackCtrl;

namespace VV
{
    public partial class MainForm
    {
        #region Events

        /// <summary>
        /// sdkIndex is the SDK of the panel dropped onto, and frameIndex is its position in the
        /// view. message tells the two kinds of drag apart.
        /// </summary>
        void m_eventVideoViewManager_OnDragDropOnFrameEvent(object sender, int sdkIndex, int frameIndex, string message)
        {
            // Tree drops are acted on only when the event view is in the 1x1 style; in any other
            // style they are ignored.
            if (m_siteTreeViewManager.IsCorrectVMSDragDropMessage(message))
            {
                if (m_eventVideoViewManager.GetCurrentVideoView().Style == VideoViewXml.VideoViewStyles.Style.view1x1)
                {
                    RequestSDKConnection requestSDKConnection = null;
                    // A message that does not resolve to a node gives null and nothing is
                    // connected.
                    CommonClass.SiteTreeViewManager.SiteNodes draggedSiteNode = m_siteTreeViewManager.GetDraggedSiteNode(message);
                    
                    if (draggedSiteNode != null)
                    {
                        List<RequestSDKConnection> siteIDArrayIndexList = new List<RequestSDKConnection>();

                        // Update event connection before do connect
                        m_tempVideoView = m_eventVideoViewManager.GetCurrentVideoView();

                        // Handle Camera node
                        if (draggedSiteNode.siteNodeTypes == CommonClass.SiteTreeViewManager.SiteNodeTypes.Cameras)
                        {
                            // Fill requestSDKConnection
                            requestSDKConnection = new RequestSDKConnection();
                            // A camera node goes straight to the SDK that was dropped onto.
                            requestSDKConnection.SDKIndex = sdkIndex;
                            requestSDKConnection.SiteID = Convert.ToString(draggedSiteNode.id);
                            requestSDKConnection.CamIndex = draggedSiteNode.cameraIndex;
                            siteIDArrayIndexList.Add(requestSDKConnection);

                            // No site map support in event interface
                            m_isShowSiteMapByVideoView = false;

                            // Connect
                            m_eventConnectionManager.ConnectCamerasByList(siteIDArrayIndexList, true);

                            // Update event connection after do connect
                            m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
                        }
                        // Handle Site node
                        else if (draggedSiteNode.siteNodeTypes == CommonClass.SiteTreeViewManager.SiteNodeTypes.Sites)
                        {
                            // Get camera count of site
                            int cameraCount = m_siteTreeViewManager.GetNumOfCameraForSiteNode(Convert.ToString(draggedSiteNode.id));

                            // Loop for each cameras of dragged site
                            for (int i = 0; i < cameraCount; i++)
                            {
                                // Get camera index
                                int actualCameraIndex = m_siteTreeViewManager.GetActualCameraIndex(Convert.ToString(draggedSiteNode.id), i);
                                // A camera index of -1 ends the loop early, so only the cameras
                                // found before it are requested.
                                if (actualCameraIndex == -1)
                                {
                                    break;
                                }

                                // Fill requestSDKConnection
                                requestSDKConnection = new RequestSDKConnection();
                                // The site's cameras go to consecutive frames from the dropped
                                // one, each on the SDK of its frame. At most Count minus
                                // frameIndex cameras are requested; the rest are not connected.
                                requestSDKConnection.SDKIndex = m_tempVideoView.VideoPanels[frameIndex].SDKIndex;
                                requestSDKConnection.SiteID = Convert.ToString(draggedSiteNode.id);
                                requestSDKConnection.CamIndex = actualCameraIndex;
                                siteIDArrayIndexList.Add(requestSDKConnection);
                                // frameIndex is advanced as a local counter; after the loop it is
                                // no longer the frame that was dropped onto.
                                frameIndex += 1;
                                if (frameIndex >= m_tempVideoView.Count)
                                {
                                    break;
                                }
                            }

                            // No site map support in event interface
                            m_isShowSiteMapByVideoView = false;

                            // Connect
                            m_eventConnectionManager.ConnectCamerasByList(siteIDArrayIndexList, true);

                            // Update event connection after do connect
                            m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
                        }
                        else if (draggedSiteNode.siteNodeTypes == CommonClass.SiteTreeViewManager.SiteNodeTypes.Customers)
                        {
                            // No action required for group node.
                        }

                        // Selection is reset for every tree drop that resolves to a node,
                        // including group nodes where nothing is connected.
                        ResetAllSelectionStatusInEventVideoViewManager();
                    }
                }
            }
            else if (IsCorrectSDKDragDropMessage(message))
            {
                // A panel drag message is acted on only while a drag is recorded; otherwise the
                // drop does nothing.
                if (m_draggedSDKInfo.isDraggingSDK)
                {
                    if (m_draggedSDKInfo.draggedSDKType == SDKType.Live)
                    {
                        // Live panels can only be dropped into a 1x1 event view. Otherwise the
                        // drag state is cleared and nothing changes.
                        if (m_eventVideoViewManager.GetCurrentVideoView().Style != VideoViewXml.VideoViewStyles.Style.view1x1)
                        {
                            m_draggedSDKInfo.isDraggingSDK = false;
                            m_draggedSDKInfo.draggedSDKIndex = -1;
                            ResetAllSelectionStatusInEventVideoViewManager();
                            return;
                        }

                        // The source panel is looked up in the view it was dragged from.
                        m_tempVideoView = m_liveVideoViewManager.GetCurrentVideoView();
                    }
                    else if (m_draggedSDKInfo.draggedSDKType == SDKType.Event)
                    {
                        m_tempVideoView = m_eventVideoViewManager.GetCurrentVideoView();
                    }

                    // If the dragged SDK is not found in the view, fromFrameIndex stays 0 and the
                    // first panel is used as the source.
                    int fromFrameIndex = 0;
                    int toFrameIndex = 0;
                    int temp = 0;

                    for (int i = 0; i < m_tempVideoView.Count; i++)
                    {
                        if (m_tempVideoView.VideoPanels[i].SDKIndex == m_draggedSDKInfo.draggedSDKIndex)
                        {
                            fromFrameIndex = i;
                            break;
                        }
                    }

                    // Event-to-event drops exchange the two panels' SDKs within the same view.
                    if (m_draggedSDKInfo.draggedSDKType == SDKType.Event)
                    {
                        for (int i = 0; i < m_tempVideoView.Count; i++)
                        {
                            if (m_tempVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                            {
                                toFrameIndex = i;
                                break;
                            }
                        }

                        // Dropping a panel on itself, or on an SDK that is not found so
                        // toFrameIndex stays 0 and matches a source at 0, changes nothing.
                        if (fromFrameIndex != toFrameIndex)
                        {
                            // The SDK indices of the two panels are swapped in the view, and
                            // RepositSDK is told about the same exchange before the view is
                            // redrawn.
                            temp = m_tempVideoView.VideoPanels[fromFrameIndex].SDKIndex;
                            m_tempVideoView.VideoPanels[fromFrameIndex].SDKIndex = m_tempVideoView.VideoPanels[toFrameIndex].SDKIndex;
                            m_tempVideoView.VideoPanels[toFrameIndex].SDKIndex = temp;

                            m_eventConnectionManager.RepositSDK(m_draggedSDKInfo.draggedSDKIndex, sdkIndex);

                            // Update event connection
                            m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
                        }
                    }
                    else if (m_draggedSDKInfo.draggedSDKType == SDKType.Live)
                    {
                        string siteID = "0";
                        int camIndex = 0;
                        // Site and camera come from the live panel; the "0" and 0 they start with
                        // are always replaced here.
                        siteID = m_tempVideoView.VideoPanels[fromFrameIndex].SiteID;
                        camIndex = m_tempVideoView.VideoPanels[fromFrameIndex].CamIndex;

                        List<RequestSDKConnection> siteIDArrayIndexList = new List<RequestSDKConnection>();

                        // Fill requestSDKConnection
                        RequestSDKConnection requestSDKConnection = new RequestSDKConnection();
                        // The live panel's site and camera are reconnected in the event view into
                        // the panel dropped onto; the live stream itself is not moved.
                        requestSDKConnection.SDKIndex = sdkIndex;
                        requestSDKConnection.SiteID = siteID;
                        requestSDKConnection.CamIndex = camIndex;
                        siteIDArrayIndexList.Add(requestSDKConnection);

                        // Update event connection before do connect
                        m_tempVideoView = m_eventVideoViewManager.GetCurrentVideoView();

                        // Connect.
                        m_eventConnectionManager.ConnectCamerasByList(siteIDArrayIndexList, true);

                        // Update event connection after do connect
                        m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
                    }

                    // The drag state is cleared after every handled panel drop, so the same drag
                    // is never applied twice.
                    m_draggedSDKInfo.isDraggingSDK = false;
                    m_draggedSDKInfo.draggedSDKIndex = -1;

                    ResetAllSelectionStatusInEventVideoViewManager();
                }
            }
        }
        #endregion

    }
}
