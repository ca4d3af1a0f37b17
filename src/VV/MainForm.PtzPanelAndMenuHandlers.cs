/*
 * Connects the floating PTZ control panel and several main-window menus, buttons and shortcuts to
 * the connection and site-tree managers. PTZ panel events all follow one pattern: read the
 * selected SDK index, look up its managers and video view, find the first video panel with that
 * SDK index, and send one camera command. Pan, tilt and dwell values chosen in the panel are kept
 * in form fields, and later move and patrol commands read them from there. The rest of the code
 * opens the add-site, dial-back standby, live resolution and remote support tools, keeps the live
 * resolution limits the same across every manager, and sets up the site tree's context menu before
 * it opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LangTranslationLib;
using static VV.SDKContainer;
using MelveTix;
using VideoViewXml;
using System.Diagnostics;
using TalneRo;
using System.Drawing;

namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        #region "PTZ Panel"
        /// <summary>
        /// Show the PTZ control panel form
        /// </summary>
        private void ShowPtzPanelForm(GarraRex.Objects.SiteType siteType)
        {
            //we create the PTZ panel and set some value in the panel
            CreatePTZControl();
            // The panel is loaded from the speed and dwell values stored on this form, so a new or
            // reused panel shows the values the user last chose and that move and patrol commands
            // will use.
            m_ptzPanelfrm.SetSpeedValue(m_currentLivePTZPanSpeed, m_currentLivePTZTiltSpeed);
            m_ptzPanelfrm.SetDwellValue(m_currentLivePTZDewellLevel);
            // Aux labels and camera info are refilled on every show, so the panel reflects the
            // camera selected now and not the one it was last opened for.
            SetAuxNameForPTZForm(m_ptzPanelfrm, siteType);

            //Show the PTZ panel form
            if (!m_ptzPanelfrm.Visible)
            {
                // The panel is placed relative to the main window only when it is hidden, so a
                // panel that is already open and was moved by the user stays where it is.
                m_ptzPanelfrm.SetPosition(this.Location, this.Size);
            }
            // Show alone may leave the panel behind other windows, so it is also made topmost,
            // brought to the front and given focus.
            m_ptzPanelfrm.Show();

            //set the PTZ panel form to the top most,
            //so that it can be seen.
            m_ptzPanelfrm.TopMost = true;
            m_ptzPanelfrm.BringToFront();
            m_ptzPanelfrm.Activate();
        }
        #endregion

        #region "PTZ"
        private void controlPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The site ID always comes from the live connection manager, based on the selected SDK
            // index; the site type found for it decides which features the panel enables.
            ConnectionManager liveViewFormConnectionManager = m_liveConnectionManager;

            string siteID = liveViewFormConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex);
            GarraRex.Objects.SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);
            ShowPtzPanelForm(siteType);
        }

        #region "PTZ"
        //******************ptzPanelChange****************
        private void m_ptzPanelfrm_OnDewellLevelChangeEvent(PTZDwellLevel ptzDewellLevel)
        {
            // Kept on the form and passed to SetPTZToPatrol when a patrol starts, so changing the
            // dwell level has no effect on a patrol that is already running.
            m_currentLivePTZDewellLevel = ptzDewellLevel;
        }

        /// <summary>
        /// Saves the speed the panel reports for its axis. Any speed type other than PAN or TILT is
        /// ignored. Up and down moves use the tilt speed; left, right and the four diagonals use
        /// the pan speed.
        /// </summary>
        private void ptzfrm_OnSpeedChangedEvent(PTZ.PTZForm.SpeedTypes speedType, PTZSpeed ptzSpeed)
        {
            if (speedType == PTZ.PTZForm.SpeedTypes.PAN)
            {
                m_currentLivePTZPanSpeed = ptzSpeed;
            }
            else if (speedType == PTZ.PTZForm.SpeedTypes.TILT)
            {
                m_currentLivePTZTiltSpeed = ptzSpeed;
            }
        }

        private void SetAuxNameForPTZForm(PTZ.PTZForm ptzfrm, GarraRex.Objects.SiteType siteType)
        {
            // NONSDK selections return early, so the panel keeps whatever aux labels and camera
            // info it already had.
            if (m_selectedSDKInfo.selectedSDKType == SDKType.NONSDK)
            {
                return;
            }

            // Ten aux outputs are handled, numbered 1 to 10 for the panel and the connection
            // manager, while the array uses 0 to 9.
            string[] auxName = new string[10];
            int index = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);

            VideoView vv = null;
            VideoViewManager vvMgr = null;
            ConnectionManager connMgr = null;
            GetManagerBySelectedSDKInfo(out vvMgr, out connMgr);
            GetVideoViewBySelectedSDKInfo(out vv);

            // Only the first video panel bound to the selected SDK index is used; the break at the
            // end stops the loop after it.
            for (int i = 0; i < vv.Count; i++)
            {
                VideoPanel vp = vv.VideoPanels[i];
                if (vp.SDKIndex == index)
                {
                    int j;
                    for (j = 0; j < 10; j++)
                    {
                        // The slot is cleared before each query, so an aux the SDK returns no name
                        // for is seen as empty here.
                        auxName[j] = string.Empty;
                        connMgr.GetPTZAuxName(index, vp.CamIndex + 1, j + 1, ref auxName[j]);
                        // Example: when j is 0 and no name comes back, the panel gets
                        // SetAuxName(1, "A1", true); when a name comes back, that text is used
                        // with false.
                        if (auxName[j] == string.Empty)
                        {
                            ptzfrm.SetAuxName(j + 1, "A" + (j + 1).ToString(), true);
                        }
                        else
                        {
                            ptzfrm.SetAuxName(j + 1, auxName[j], false);
                        }
                    }

                    // The second argument is true only when the site reports a maximum of exactly
                    // one camera.
                    ptzfrm.SetTxerType(m_siteTreeViewManager.GetTxerTypeBySiteID(vp.SiteID),
                    m_siteTreeViewManager.GetMaxNumOfCam(vp.SiteID) == 1);
                    bool isPTZCam = false;
                    // isPTZCam starts false and is only changed by the SDK call, so if the call
                    // leaves it alone the panel is set up as a non-PTZ camera.
                    connMgr.GetIsPTZCamera(index, vp.CamIndex + 1, ref isPTZCam);

                    ptzfrm.SetCamInfo(m_siteTreeViewManager.GetSiteName(vp.SiteID),
                                      m_siteTreeViewManager.GetCameraName(vp.SiteID, vp.CamIndex));

                    // Runs last, after the aux, transmitter and camera data are set, and enables
                    // panel features based on the site type and whether the camera is PTZ.
                    ptzfrm.SetUpdateGUIByFunctionSupported(siteType, isPTZCam);
                    break;
                }
            }
        }

        /// <summary>
        /// Sends the preset action for the preset number index to the camera of the first panel on
        /// the selected SDK. The mouse action is passed in but not used.
        /// </summary>
        private void ptzfrm_OnPresetEvent(int index, PTZ.PTZForm.MouseAction mouseAction,
                                          PresetControlTypes presetControlType)
        {
            int sdkIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);

            VideoView vv = null;
            VideoViewManager vvMgr = null;
            ConnectionManager connMgr = null;
            GetManagerBySelectedSDKInfo(out vvMgr, out connMgr);
            GetVideoViewBySelectedSDKInfo(out vv);
            for (int i = 0; i < vv.Count; i++)
            {
                VideoPanel vp = vv.VideoPanels[i];
                if (vp.SDKIndex == sdkIndex)
                {
                    // One is added to the panel's camera index before it is sent, the same as in
                    // the aux name and aux setting calls.
                    connMgr.PresetPointClickEvent(sdkIndex, vp.CamIndex + 1, index, presetControlType);
                    break;
                }
            }
        }

        private void ptzfrm_OnAuxEvent(int index, PTZ.PTZForm.MouseAction mouseAction)
        {
            int sdkIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);

            VideoView vv = null;
            VideoViewManager vvMgr = null;
            ConnectionManager connMgr = null;
            GetManagerBySelectedSDKInfo(out vvMgr, out connMgr);
            GetVideoViewBySelectedSDKInfo(out vv);
            for (int i = 0; i < vv.Count; i++)
            {
                VideoPanel vp = vv.VideoPanels[i];
                // Unlike the other handlers, this one also needs a non-empty SiteID, so a panel on
                // the SDK that has no site gets no aux command.
                if (vp.SDKIndex == sdkIndex && vp.SiteID != "")
                {
                    // The last argument is whether the button was released, so holding the button
                    // keeps the aux output on until release.
                    connMgr.SetPTZAuxSetting(sdkIndex, vp.CamIndex + 1, index, mouseAction == PTZ.PTZForm.MouseAction.MouseUp);
                    break;
                }
            }
        }

        /// <summary>
        /// Turns a panel button press or release into a move or zoom command for the camera of the
        /// first panel on the selected SDK. The button is first mapped to a cursor type kept in a
        /// form field, and both branches below act on that field.
        /// </summary>
        private void ptzfrm_OnBasicOperationEvent(PTZ.PTZForm.BasicOperation basicOperation, PTZ.PTZForm.MouseAction mouseAction)
        {
            int sdkIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);

            VideoView vv = null;
            VideoViewManager vvMgr = null;
            ConnectionManager connMgr = null;
            GetManagerBySelectedSDKInfo(out vvMgr, out connMgr);
            GetVideoViewBySelectedSDKInfo(out vv);
            for (int i = 0; i < vv.Count; i++)
            {
                VideoPanel vp = vv.VideoPanels[i];
                if (vp.SDKIndex == sdkIndex)
                {
                    // A BasicOperation value that matches none of these branches leaves the field
                    // unchanged, so the cursor type from the previous call is used.
                    if (basicOperation == PTZ.PTZForm.BasicOperation.Up)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.Top;
                    }
                    else if (basicOperation == PTZ.PTZForm.BasicOperation.Right)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.Right;
                    }
                    else if (basicOperation == PTZ.PTZForm.BasicOperation.Down)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.Down;
                    }
                    else if (basicOperation == PTZ.PTZForm.BasicOperation.Left)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.Left;
                    }
                    else if (basicOperation == PTZ.PTZForm.BasicOperation.ZoomIn)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.ZoomIn;
                    }
                    else if (basicOperation == PTZ.PTZForm.BasicOperation.ZoomOut)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.ZoomOut;
                    }
                    else if (basicOperation == PTZ.PTZForm.BasicOperation.LeftUp)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.LeftUp;
                    }
                    else if (basicOperation == PTZ.PTZForm.BasicOperation.LeftDown)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.LeftDown;
                    }
                    else if (basicOperation == PTZ.PTZForm.BasicOperation.RightUp)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.RightUp;
                    }
                    else if (basicOperation == PTZ.PTZForm.BasicOperation.RightDown)
                    {
                        m_currentLivePTZCursorType = PTZCursorType.RightDown;
                    }
                    
                    // The camera index is passed here without the one that the preset and aux
                    // calls add.
                    int camIndex = vp.CamIndex;

                    // Any mouse action other than MouseDown is handled as a release and stops the
                    // current motion.
                    if (mouseAction == PTZ.PTZForm.MouseAction.MouseDown)
                    {
                        switch (m_currentLivePTZCursorType)
                        {
                            case PTZCursorType.Top:
                                // Example: pressing Up sets the cursor to Top and sends Top with
                                // the stored tilt speed; pressing LeftUp sends LeftUp with the
                                // stored pan speed.
                                connMgr.SetPTZToADirection(sdkIndex, camIndex,
                                m_currentLivePTZCursorType, m_currentLivePTZTiltSpeed);
                                break;

                            case PTZCursorType.Down:
                                connMgr.SetPTZToADirection(sdkIndex, camIndex,
                                m_currentLivePTZCursorType, m_currentLivePTZTiltSpeed);
                                break;

                            case PTZCursorType.Left:
                                connMgr.SetPTZToADirection(sdkIndex, camIndex,
                                m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                                break;

                            case PTZCursorType.Right:
                                connMgr.SetPTZToADirection(sdkIndex, camIndex,
                                m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                                break;

                            case PTZCursorType.LeftUp:
                                connMgr.SetPTZToADirection(sdkIndex, camIndex,
                                m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                                break;

                            case PTZCursorType.LeftDown:
                                connMgr.SetPTZToADirection(sdkIndex, camIndex,
                                m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                                break;

                            case PTZCursorType.RightUp:
                                connMgr.SetPTZToADirection(sdkIndex, camIndex,
                                m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                                break;

                            case PTZCursorType.RightDown:
                                connMgr.SetPTZToADirection(sdkIndex, camIndex,
                                m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                                break;

                            case PTZCursorType.ZoomIn:
                                // The third argument picks in (true) or out (false), and the
                                // fourth is true to start zooming; the release branch sends the
                                // same direction with false to stop it.
                                connMgr.SetPTZToZoomInOrOut(sdkIndex, camIndex, true, true);
                                break;

                            case PTZCursorType.ZoomOut:
                                connMgr.SetPTZToZoomInOrOut(sdkIndex, camIndex, false, true);
                                break;

                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (m_currentLivePTZCursorType)
                        {
                            // All eight directions stop with the same SetPTZStop call; zoom has no
                            // general stop and is ended by repeating its direction with the stop
                            // flag.
                            case PTZCursorType.Left:
                            case PTZCursorType.Right:
                            case PTZCursorType.Top:
                            case PTZCursorType.Down:
                            case PTZCursorType.LeftUp:
                            case PTZCursorType.LeftDown:
                            case PTZCursorType.RightUp:
                            case PTZCursorType.RightDown:
                                connMgr.SetPTZStop(sdkIndex, camIndex);
                                break;

                            case PTZCursorType.ZoomIn:
                                connMgr.SetPTZToZoomInOrOut(sdkIndex, camIndex, true, false);
                                break;

                            case PTZCursorType.ZoomOut:
                                connMgr.SetPTZToZoomInOrOut(sdkIndex, camIndex, false, false);
                                break;

                            default:
                                break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Adds (isAdd true) or deletes patrol entry index for the first matching panel's camera.
        /// It goes through the global connection manager, which is addressed by site ID and camera
        /// index and not by SDK index.
        /// </summary>
        private void m_ptzPanelfrm_OnEditPatrolEvent(int index, bool isAdd)
        {
            int sdkIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);

            VideoView vv = null;
            VideoViewManager vvMgr = null;
            ConnectionManager connMgr = null;
            GetManagerBySelectedSDKInfo(out vvMgr, out connMgr);
           
            GetVideoViewBySelectedSDKInfo(out vv);
            for (int i = 0; i < vv.Count; i++)
            {
                VideoPanel vp = vv.VideoPanels[i];
                if (vp.SDKIndex == sdkIndex)
                {
                    string siteID = vp.SiteID;
                    int camIndex = vp.CamIndex;

                    if (isAdd)
                        m_globalConnectionManager.SetPTZAddPatrol(siteID, camIndex, index);
                    else
                        m_globalConnectionManager.SetPTZDeletePatrol(siteID, camIndex, index);
                    break;
                }
            }
        }

        /// <summary>
        /// Starts or stops auto pan using the stored pan speed. There is no break in this loop, so
        /// every panel bound to the selected SDK index gets the call, not only the first one.
        /// </summary>
        private void m_ptzPanelfrm_OnOnAutoCheckChangedEvent(object sender, bool start)
        {
            int sdkIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);

            VideoView vv = null;
            GetVideoViewBySelectedSDKInfo(out vv);
            for (int i = 0; i < vv.Count; i++)
            {
                VideoPanel vp = vv.VideoPanels[i];
                if (vp.SDKIndex == sdkIndex)
                {
                    string siteID = vp.SiteID;
                    int camIndex = vp.CamIndex;
                    m_globalConnectionManager.SetPTZToAutoPan(siteID, camIndex, start, m_currentLivePTZPanSpeed);
                }
            }
        }

        /// <summary>
        /// Focus, iris, wiper and washer use the same press and release pattern as the basic moves:
        /// MouseDown sends true to start and any other action sends false to stop. Values not
        /// listed in the switches are ignored.
        /// </summary>
        private void m_ptzPanelfrm_OnAdditionalBasicOperationEvent(PTZ.PTZForm.AdditionalBasicOperation additionalBasicOperation, PTZ.PTZForm.MouseAction mouseAction)
        {
            int sdkIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);

            VideoView vv = null;
            GetVideoViewBySelectedSDKInfo(out vv);
            for (int i = 0; i < vv.Count; i++)
            {
                VideoPanel vp = vv.VideoPanels[i];
                if (vp.SDKIndex == sdkIndex)
                {
                    string siteID = vp.SiteID;
                    int camIndex = vp.CamIndex;

                    if (mouseAction == PTZ.PTZForm.MouseAction.MouseDown)
                    {
                        switch (additionalBasicOperation)
                        {
                            case PTZ.PTZForm.AdditionalBasicOperation.FocusNear:
                                // The third argument chooses direction: true for near or open,
                                // false for far or close.
                                m_globalConnectionManager.SetPTZToFocus(siteID, camIndex, true, true);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.FocusFar:
                                m_globalConnectionManager.SetPTZToFocus(siteID, camIndex, false, true);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.OpenIris:
                                m_globalConnectionManager.SetPTZToIris(siteID, camIndex, true, true);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.CloseIris:
                                m_globalConnectionManager.SetPTZToIris(siteID, camIndex, false, true);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.Wiper:
                                m_globalConnectionManager.SetPTZWiper(siteID, camIndex, true);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.Washer:
                                m_globalConnectionManager.SetPTZWasher(siteID, camIndex, true);
                                break;
                        }
                    }
                    else
                    {
                        switch (additionalBasicOperation)
                        {
                            case PTZ.PTZForm.AdditionalBasicOperation.FocusNear:
                                m_globalConnectionManager.SetPTZToFocus(siteID, camIndex, true, false);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.FocusFar:
                                m_globalConnectionManager.SetPTZToFocus(siteID, camIndex, false, false);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.OpenIris:
                                m_globalConnectionManager.SetPTZToIris(siteID, camIndex, true, false);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.CloseIris:
                                m_globalConnectionManager.SetPTZToIris(siteID, camIndex, false, false);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.Wiper:
                                m_globalConnectionManager.SetPTZWiper(siteID, camIndex, false);
                                break;

                            case PTZ.PTZForm.AdditionalBasicOperation.Washer:
                                m_globalConnectionManager.SetPTZWasher(siteID, camIndex, false);
                                break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Starts a patrol on the first matching panel's camera with the stored dwell level. The
        /// fourth argument is true only for NormalPatrol. The mouse action is not used.
        /// </summary>
        private void ptzfrm_OnPatrolEvent(int index, PTZ.PTZForm.MouseAction mouseAction, PTZ.PTZForm.PatrolAction patrolAction)
        {
            int sdkIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);

            VideoView vv = null;
            VideoViewManager vvMgr = null;
            ConnectionManager connMgr = null;
            GetManagerBySelectedSDKInfo(out vvMgr, out connMgr);

            GetVideoViewBySelectedSDKInfo(out vv);
            for (int i = 0; i < vv.Count; i++)
            {
                VideoPanel vp = vv.VideoPanels[i];
                if (vp.SDKIndex == sdkIndex)
                {
                    connMgr.SetPTZToPatrol(sdkIndex, vp.CamIndex, index,
                    patrolAction == PTZ.PTZForm.PatrolAction.NormalPatrol,
                    m_currentLivePTZDewellLevel);
                    break;
                }
            }
        }

        /// <summary>
        /// The menu item's Tag must hold the aux number as text; Convert.ToInt32 throws on text
        /// that is not a number, and a null Tag throws before that.
        /// </summary>
        private void a1ToolStripMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            ptzfrm_OnAuxEvent(
               Convert.ToInt32(((ToolStripMenuItem)(sender)).Tag.ToString()),
               VV.PTZ.PTZForm.MouseAction.MouseUp
            );
        }

        /// <summary>
        /// Sends the same Tag number on press; the MouseUp handler above sends the matching release
        /// for the same aux.
        /// </summary>
        private void a1ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            ptzfrm_OnAuxEvent(
                Convert.ToInt32(((ToolStripMenuItem)(sender)).Tag.ToString()),
                VV.PTZ.PTZForm.MouseAction.MouseDown
            );
        }
        #endregion

        #endregion

        private void MaintainLogTables()
        {
            // When the m_ic connection is missing or not connected, nothing happens and no error
            // is shown.
            if ((m_ic != null) && m_ic.IsConnected())
            {
                m_ic.MaintainLogTables();
            }
        }

        /// <summary>
        /// Uses the same guard as MaintainLogTables and does nothing while m_ic is null or not
        /// connected.
        /// </summary>
        public void MaintainSiteCheckLog()
        {
            if ((m_ic != null) && m_ic.IsConnected())
            {
                m_ic.MaintainSiteCheckLog();
            }
        }

        private void toolStripMenuItemRemoteSupport_Click(object sender, EventArgs e)
        {
            // Only admin group users may launch the tool; everyone else gets a translated error
            // box and nothing is started.
            if (!m_databaseUserControlRights.IsAdminGroupUser())
            {
                //Not admin account, cannot use this function.
                ShowMessageEx(
                    LangTranslator.Translate("sureSIGHT") + "-" + LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function.")
                    , LangTranslator.Translate("Error")
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                );
             }
             else
             {
                try
                {
                    // The helper is expected in a Tools folder under the application's startup
                    // directory; if the file is not there, the click does nothing.
                    string remoteSupportingPath = Application.StartupPath + Path.DirectorySeparatorChar + "Tools" + Path.DirectorySeparatorChar + "GarraRexRemoteSupporting.exe";

                    if (File.Exists(remoteSupportingPath))
                    {
                        ProcessStartInfo process = new ProcessStartInfo();
                        process.FileName = remoteSupportingPath;
                        // With ErrorDialog set and its parent handle set to this window, Windows
                        // can show its own error dialog above this form if the process cannot
                        // start.
                        process.ErrorDialog = true;
                        process.ErrorDialogParentHandle = Handle;

                        try
                        {
                            // The process object is stored on the form, and it is only overwritten
                            // when Process.Start succeeds.
                            m_remoteSupportingProcess = Process.Start(process);
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sends the same three limits (ForLan, ForBB, ForNB) to both video view managers and to
        /// the live, event and dialback connection managers, so every path that shows live video
        /// uses the same limits.
        /// </summary>
        private void UpdateLiveResolutionLimit()
        {
            m_liveVideoViewManager.SetLiveVideoResolutionLimit(this.m_liveResolutionLimitSettingForLan,
                                                               this.m_liveResolutionLimitSettingForBB,
                                                               this.m_liveResolutionLimitSettingForNB);
            m_eventVideoViewManager.SetLiveVideoResolutionLimit(this.m_liveResolutionLimitSettingForLan,
                                                                this.m_liveResolutionLimitSettingForBB,
                                                                this.m_liveResolutionLimitSettingForNB);
            m_liveConnectionManager.SetLiveVideoResolutionLimit(this.m_liveResolutionLimitSettingForLan,
                                                                this.m_liveResolutionLimitSettingForBB,
                                                                this.m_liveResolutionLimitSettingForNB);
            m_eventConnectionManager.SetLiveVideoResolutionLimit(this.m_liveResolutionLimitSettingForLan,
                                                                 this.m_liveResolutionLimitSettingForBB,
                                                                 this.m_liveResolutionLimitSettingForNB);
            m_dialbackConnectionManager.SetLiveVideoResolutionLimit(this.m_liveResolutionLimitSettingForLan,
                                                                    this.m_liveResolutionLimitSettingForBB,
                                                                    this.m_liveResolutionLimitSettingForNB);
        }

        /// <summary>
        /// Opens the live resolution dialog filled with the current limits. New values are stored
        /// and pushed out only when the user clicks OK and at least one of the three values
        /// changed.
        /// </summary>
        void frm_OnChangeLiveVideoResolutionClickedEvent(object sender)
        {
            try
            {
                using (LiveResolutionSettingsForm frm = new LiveResolutionSettingsForm())
                {
                    // default() zeroes all fields of the struct before the three current settings
                    // are copied into it.
                    LiveResolutionSettingsForm.AllLiveResolutionSettings oldResolutionSettings = default(LiveResolutionSettingsForm.AllLiveResolutionSettings);
                    LiveResolutionSettingsForm.AllLiveResolutionSettings newResolutionSettings;

                    oldResolutionSettings.LanSetting = this.m_liveResolutionLimitSettingForLan;
                    oldResolutionSettings.BroadbandSetting = this.m_liveResolutionLimitSettingForBB;
                    oldResolutionSettings.NarrowbandSetting = this.m_liveResolutionLimitSettingForNB;

                    frm.SetSettings(ref oldResolutionSettings);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        newResolutionSettings = frm.GetSettings();

                        // Example: if only the narrowband value differs after OK, all three fields
                        // are still copied from the dialog and UpdateLiveResolutionLimit runs
                        // once.
                        if ((oldResolutionSettings.LanSetting != newResolutionSettings.LanSetting) ||
                            (oldResolutionSettings.BroadbandSetting != newResolutionSettings.BroadbandSetting) ||
                            (oldResolutionSettings.NarrowbandSetting != newResolutionSettings.NarrowbandSetting))
                        {
                            this.m_liveResolutionLimitSettingForLan = newResolutionSettings.LanSetting;
                            this.m_liveResolutionLimitSettingForBB = newResolutionSettings.BroadbandSetting;
                            this.m_liveResolutionLimitSettingForNB = newResolutionSettings.NarrowbandSetting;

                            UpdateLiveResolutionLimit();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors from the dialog or from the managers are logged, not thrown, so the menu
                // action never brings down the form.
                AsyncLogWriter.logCatch(this, exc);
            }
        }

        private void UpdateTempThroughput()
        {
        }

        private void btnAddSite_Click(object sender, EventArgs e)
        {
            // With no selected node, or a selected node that is not a company node, the form opens
            // for customer "1"; a company node opens it for the ID that GetVideoViewID returns for
            // its Tag.
            if (liveSiteSelectionTreeViewTreeView.SelectedNode == null)
            {
                ShowAddSiteManuallyForm(1.ToString(), "", "");
                return;
            }
            if (m_siteTreeViewManager.IsCompanyNode(liveSiteSelectionTreeViewTreeView.SelectedNode))
            {
                ShowAddSiteManuallyForm(m_siteTreeViewManager.GetVideoViewID(liveSiteSelectionTreeViewTreeView.SelectedNode.Tag), "", "");
            }
            else
            {
                ShowAddSiteManuallyForm(1.ToString(), "", "");
            }
        }

        /// <summary>
        /// customerID must be text that Convert.ToInt32 can read, or building the dialog throws.
        /// Empty specifiedIP and specifiedName leave the dialog's fields unset.
        /// </summary>
        private void ShowAddSiteManuallyForm(string customerID, string specifiedIP, string specifiedName)
        {
            // Topmost is turned off on the app's windows while the modal dialog is open, so those
            // windows cannot cover it; it is turned back on after the dialog closes.
            DisableAllTopMost();

            // The customer records from the tree manager are copied into CustomerObj items for the
            // dialog, one for each customer in order.
            var customers = m_siteTreeViewManager.GetCustomers();
            List<GarraRex.Objects.CustomerObj> customerList = new List<GarraRex.Objects.CustomerObj>();
            for (int i = 0; i < customers.Length; i++)
            {
                GarraRex.Objects.CustomerObj customerObj = new GarraRex.Objects.CustomerObj();
                customerObj.CompanyName = customers[i].companyName;
                customerObj.ID = customers[i].customerID;
                customerObj.MaxThroughPut = customers[i].maxThroughput;

                customerList.Add(customerObj);
            }

            using (SiteManagementCtrl.FormAddSiteManually frm = new SiteManagementCtrl.FormAddSiteManually(
                m_siteManagementAxGarraRex_VMS_PLAYBACK,
                m_garraRexOnvifSdk,
                m_ic,
                Convert.ToInt32(customerID),
                m_maxNumOfOnvifSiteAllowed,
                true,
                Global.SETTINGS_REGISTRY_PATH,
                m_databaseUserControlRights.IsAdminGroupUser(),
                customerList,
                m_nXRUpdateManager,
                m_nxrSettingsManager,
                m_slinkManager))
            {
                if (specifiedIP != "")
                {
                    frm.SpecifiedIP = specifiedIP;
                }

                if (specifiedName != "")
                {
                    frm.SpecifiedName = specifiedName;
                }

                DialogResult dialogResult = frm.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // Saves what the dialog created so a quick connect can follow the tree reload.
                    // A non-zero NXR ID clears the site ID, so only one of the two is kept.
                    m_quickConnSiteID = frm.NewSiteID;
                    m_quickConnNXRID = frm.NewNXRID;
                    if (m_quickConnNXRID != 0)
                    {
                        m_quickConnSiteID = string.Empty;
                    }
                    m_isWaitingForQuickConnect = true;
                    // The tree is reloaded from the database so the new site shows up;
                    // m_isWaitingForQuickConnect marks that a quick connect is waiting.
                    GetLiveTreeViewFromDatabase();
                }
            }
            EnableAllTopMost();
        }

        private void toolStripMenuItemStandbySettings_Click(object sender, EventArgs e)
        {
            // An unchecked item means standby is off, so the click tries to start it; a checked
            // item means the click asks whether to stop it.
            if (toolStripMenuItemStandbySettings.Checked == false)
            {
                // Standby cannot start while any site is dialled back. Even if the user chooses to
                // disconnect them, the method still returns, so standby has to be started with
                // another click.
                if (DialbackConnectionManager.GetNumOfDialbackSite() > 0)
                {
                    if (ShowMessageEx(
                        LangTranslator.Translate("At least one site has been dialled back, you cannot start dial back standby now.")
                        + "\n" +
                        LangTranslator.Translate("Do you want to disconnect all dial back site now?")
                        , LangTranslator.Translate("Error")
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.m_dialbackConnectionManager.DisconnectAll();
                        DialbackConnectionManager.RemoveAllDialbackSite();
                    }
                    return;
                }
                using (DialbackSettingForm dialbackSettingForm = new DialbackSettingForm())
                {
                    dialbackSettingForm.DialBackPort = this.m_dialbackStandbyPort;
                    DisableAllTopMost();
                    if (dialbackSettingForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The operation is logged with the port chosen in the dialog before that
                        // port is saved on the form and standby is started with it.
                        m_ic.LogUserOperation(GarraRex.Objects.UserOperation.StandbyActive, dialbackSettingForm.DialBackPort.ToString());
                        this.m_dialbackStandbyPort = dialbackSettingForm.DialBackPort;
                        StartDialbackStandby(true);
                        this.m_isDialbackEnabled = true;
                    }
                    EnableAllTopMost();
                }
            }
            else
            {
                if (ShowMessageEx(
                       LangTranslator.Translate("Are you sure to stop dial back standby now?")
                       , LangTranslator.Translate("Standby")
                       , MessageBoxButtons.YesNo
                       , MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The retry timer may not exist yet, so it is checked for null before it is
                    // stopped; this stops it before standby is stopped.
                    if (m_retryStartStandByTimer != null)
                    {
                        m_retryStartStandByTimer.Stop();
                    }
                    StopDialbackStandby();
                    this.m_isDialbackEnabled = false;
                }
            }
        }
        private void toolStripMenuItemPopUp_Click(object sender, EventArgs e)
        {
            ShowPopUpScreenInCurrentView();
        }

        private void toolStripMenuItemSpotWindows_Click(object sender, EventArgs e)
        {
            this.m_eventVideoViewManager.ShowPopUpScreen();
        }

        private void toolStripButtonDial_Click(object sender, EventArgs e)
        {
            // The Dial button opens the same manual add-site form as Ctrl+C, always with customer
            // "1" and no IP or name filled in.
            ShowAddSiteManuallyForm(1.ToString(), "", "");
        }

        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            ShowAddSiteBySearchForm(1.ToString());
        }

        /// <summary>
        /// Ctrl+C and Ctrl+S return true, so the key goes no further. Ctrl+D does not return early;
        /// after disconnecting all sites it still passes the key to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.C | Keys.Control))
            {
                ShowAddSiteManuallyForm(1.ToString(), "", "");
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                ShowAddSiteBySearchForm(1.ToString());
                return true;
            }
            else if (keyData == (Keys.D | Keys.Control))
            {
                disconnectAllSitesToolStripMenuItem_Click(this, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void siteTreeViewContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The node is stored in the tree view's Tag before the null check, so the Tag becomes
            // null when nothing is selected, and the menu is then cancelled.
            TreeNode node = this.liveSiteSelectionTreeViewTreeView.SelectedNode;
            this.liveSiteSelectionTreeViewTreeView.Tag = node;
            if (node == null)
            {
                e.Cancel = true;
                return;
            }
            // Root nodes are groups: site info and camera image update are hidden. SureREC groups
            // also hide properties and edit, while other groups get the group wording on delete
            // and edit.
            if (m_siteTreeViewManager.IsRootNode(node))
            {
                this.deleteSitetoolStripMenuItem.Visible = true;
                this.toolStripMenuItemSiteProperties.Visible = true;
                this.toolStripSeparatorEditSite.Visible = false;
                this.showSiteInfoToolStripMenuItem.Visible = false;
                this.toolStripMenuItemLiveUpdateCameraImage.Visible = false;

                if (m_siteTreeViewManager.GetIsSureRECSiteOrGroup(node.Tag))
                {
                    this.toolStripMenuItemSiteProperties.Visible = false;
                    this.editSitetoolStripMenuItem.Visible = false;
                }
                else
                {
                    this.deleteSitetoolStripMenuItem.Text = LangTranslator.Translate("Delete group");
                    this.toolStripMenuItemSiteProperties.Visible = true;
                    this.editSitetoolStripMenuItem.Text = LangTranslator.Translate("Edit group");
                    this.editSitetoolStripMenuItem.Visible = true;
                }

            }
            else
            {
                this.deleteSitetoolStripMenuItem.Text = LangTranslator.Translate("Delete site");

                // SureREC sites hide delete, edit and properties, along with their separator;
                // other sites show them. Site info and camera image update are shown for all
                // site-level nodes.
                if (m_siteTreeViewManager.GetIsSureRECSiteOrGroup(node.Tag))
                {
                    this.deleteSitetoolStripMenuItem.Visible = false;
                    this.toolStripSeparatorEditSite.Visible = false;
                    this.editSitetoolStripMenuItem.Visible = false;
                    this.toolStripMenuItemSiteProperties.Visible = false;
                }
                else
                {
                    this.deleteSitetoolStripMenuItem.Visible = true;
                    this.toolStripSeparatorEditSite.Visible = true;
                    this.editSitetoolStripMenuItem.Visible = true;
                    this.toolStripMenuItemSiteProperties.Visible = true;
                }                
                this.showSiteInfoToolStripMenuItem.Visible = true;
                this.toolStripMenuItemLiveUpdateCameraImage.Visible = true;
                this.editSitetoolStripMenuItem.Text = LangTranslator.Translate("Edit site");
            }
            // The people counting item and its separator start hidden and are shown only when the
            // checks below pass.
            PeopleCountingSiteSetupToolStripMenuItem.Visible = false;
            toolStripSeparatorSetupSite.Visible = false;
            string videoViewID = m_siteTreeViewManager.GetVideoViewID(node.Tag);
            bool isSingleCam = false;

            // A site node counts as single camera only when IsSingleCamSite says so, while a
            // camera node always does; any other node type leaves isSingleCam false.
            if (m_siteTreeViewManager.IsSiteNode(node))
            {
                if (m_siteTreeViewManager.IsSingleCamSite(videoViewID))
                {
                    isSingleCam = true;
                }
            }
            else if (m_siteTreeViewManager.IsCameraNode(node))
            {
                isSingleCam = true;
            }

            bool enableMenu = false;
            if (isSingleCam)
            {
                int siteEngID = 0;
                // siteEngID starts at 0 and is filled by the check; the feature flags are only
                // read when the check succeeds.
                if (m_videoAnalyticsManager.CheckIsSiteInVideoAnalytics(videoViewID, ref siteEngID))
                {
                    //check if site/camera is being setup for people counting
                    com.garrarex.AnalyticMod.SiteInfoItem infoItem = m_videoAnalyticsManager.GetSiteInfoItemByEngID(siteEngID);
                    // Example: a camera node whose video view ID is in video analytics, with the
                    // counting feature on, shows the item; if the ID is not found, enableMenu
                    // stays false and the item stays hidden.
                    enableMenu = infoItem.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kCountingId];
                }
            }
            PeopleCountingSiteSetupToolStripMenuItem.Visible = enableMenu;
            toolStripSeparatorSetupSite.Visible = enableMenu;
        }
    }
}
