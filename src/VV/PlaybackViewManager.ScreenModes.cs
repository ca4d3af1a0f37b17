/*
 * Lays out the playback grid and drives the camera display through m_sdkContainer, plus the
 * digital zoom, log zoom and OSD settings that go with it. A screen-mode change first resets
 * m_currScreenPage and m_currScreenView and hides every SDK window. It then calls
 * CreateWindowsToGUI, which takes the camera list from the view selector, picks a grid, sends show
 * and hide lists to the SDK, keeps the list in m_lastCamList and positions the overlay controls
 * through UpdateGUIPosition. SetWindowsActiveState then marks each window active or frozen.
 * m_camIsInstalled, m_camIsSelected, m_currScreenView and m_calculatedScreenView are shared by all
 * these steps, and some writes to the selection flags happen under m_lockCamSelection.
 */
using System.Windows.Forms;
using System.Drawing;
using CalroZa;
using MelveTix;
using EventStatusCtrl;
using ObneTro;
using PlaybackCtrl2;
using ViewSelectionCtrl;
using System.Media;
using System.IO.Compression;
using System.Data;
using SiteCheckReportCtrl;
using System.Linq;
using AudioCtrl;

namespace VV
{
    public partial class PlaybackViewManager
    {
        /// <summary>
        /// Works in two passes: the first hides every overlay control of every panel, and the
        /// second shows and places again only the controls of cameras in the first
        /// GetNumOfWindowsOfAScreenMode windows. Per window, the comment check box, DPTZ button,
        /// capture button and fisheye button are stacked downward from the window's top-left
        /// corner. The information label is centred, and the DPTZ bar and comment bar sit on the
        /// bottom edge.
        /// </summary>
        private void UpdateGUIPosition()
        {
            int fishEyeLocationOffset_x = 3;
            // Controls start 3 px in from the window corner and, vertically, below a row of
            // indicator icons of height Global.HEIGHT_INDICATOR_ICON.
            int fishEyeLocationOffset_y = 3 + Global.HEIGHT_INDICATOR_ICON;
            int numOfWindowsOfAScreenMode = GetNumOfWindowsOfAScreenMode();
            // Indexes every control array with the same i, so each array must be at least as long
            // as m_playbackDisplayPanel.
            for (int i = 0; i < m_playbackDisplayPanel.Length; i++)
            {
                if (m_playbackVideoCommentCheckBox != null)
                {
                    m_playbackVideoCommentCheckBox[i].Visible = false;
                }
                m_btnDPTZ[i].Visible = false;
                m_btnDPTZ[i].Enabled = true;

                if (m_tableLayoutPanelDPTZ != null)
                {
                    m_tableLayoutPanelDPTZ[i].Visible = false;
                }
                m_playbackDisplayPanel[i].Visible = false;
                m_btnCapture[i].Visible = false;
                m_btnFishEyeNo[i].Visible = false;
                m_informationLbl[i].Visible = false;
            }
            // The optional arrays leave their sizes at zero, so the stacking offsets below drop
            // the missing control's height and the next button moves up into its place.
            System.Drawing.Size tableLayoutPanelDPTZSize = new System.Drawing.Size(0, 0);

            if (m_tableLayoutPanelDPTZ != null)
            {
                // Element 0's size is used as the template for every camera's DPTZ bar.
                tableLayoutPanelDPTZSize = m_tableLayoutPanelDPTZ[0].Size;
            }

            System.Drawing.Size playbackVideoCommentSize = new System.Drawing.Size(0, 0);
            if (m_playbackVideoCommentCheckBox != null)
            {
                playbackVideoCommentSize = m_playbackVideoCommentCheckBox[0].Size;
            }

            //NVR case connect to PB multicam directly
            bool isShowDisplayPanel = false;
            // The display panels are shown only when no NXR is connected, a site object exists and
            // GetIsConnectedTvt reports true; otherwise they stay hidden.
            if (!m_isConnectedNXR && m_siteObj != null)
            {
                isShowDisplayPanel = GetIsConnectedTvt();
            }

            for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
            {
                if (i < numOfWindowsOfAScreenMode)
                {
                    System.Drawing.Point startTopLeftPointOfWindowsCan = GetWindowsLocation(i);
                    System.Drawing.Size sizeOfWindowsCan = GetWindowsSize();

                    // m_lastCamList holds 1-based camera numbers and zero in unused slots, so an
                    // empty slot gives -1 here and its window is skipped.
                    int camIndex = m_lastCamList[i] - 1;
                    if (camIndex >= 0)
                    {
                        UpdateFishEyeGUI(camIndex);//Hide FishEye button
                        if (m_isSupportVideoComment && m_enableVideoCommentIcon)
                        {
                            CreatePlaybackVideoComment();
                        }
                        if (m_playbackVideoCommentCheckBox != null)
                        {
                            m_playbackVideoCommentCheckBox[camIndex].Location = new System.Drawing.Point(startTopLeftPointOfWindowsCan.X + fishEyeLocationOffset_x, startTopLeftPointOfWindowsCan.Y + fishEyeLocationOffset_y);
                            m_playbackVideoCommentCheckBox[camIndex].Visible = (m_isSupportVideoComment && m_enableVideoCommentIcon); ;
                            // The video comment bar is a 45 px strip along the bottom of the
                            // window, as wide as the window.
                            m_playbackVideoCommentMainCtrl[camIndex].Location = new System.Drawing.Point(startTopLeftPointOfWindowsCan.X, startTopLeftPointOfWindowsCan.Y + sizeOfWindowsCan.Height - 45);
                            m_playbackVideoCommentMainCtrl[camIndex].Size = new System.Drawing.Size(sizeOfWindowsCan.Width, 45);
                        }
                        // The DPTZ button sits below the comment check box. For a window at (100,
                        // 50) with a 20 px comment box it lands at x 103, y 50 + 3 +
                        // HEIGHT_INDICATOR_ICON + 20.
                        m_btnDPTZ[camIndex].Location = new System.Drawing.Point(startTopLeftPointOfWindowsCan.X + fishEyeLocationOffset_x, startTopLeftPointOfWindowsCan.Y + fishEyeLocationOffset_y + playbackVideoCommentSize.Height);
                        // Hidden for fisheye cameras in any mode other than No, even when digital
                        // PTZ is on.
                        m_btnDPTZ[camIndex].Visible = (m_enableDigitalPTZ && m_fishEyeMode[camIndex] == SDKContainer.FishEyeMode.No);

                        // The heights of element 0 are used for the offsets, so all buttons are
                        // assumed to share one size.
                        m_btnCapture[camIndex].Location = new System.Drawing.Point(startTopLeftPointOfWindowsCan.X + fishEyeLocationOffset_x, startTopLeftPointOfWindowsCan.Y + fishEyeLocationOffset_y + playbackVideoCommentSize.Height + m_btnDPTZ[0].Height);
                        m_btnCapture[camIndex].Visible = m_enableCapture;
                        m_btnFishEyeNo[camIndex].Location = new System.Drawing.Point(startTopLeftPointOfWindowsCan.X + fishEyeLocationOffset_x, startTopLeftPointOfWindowsCan.Y + fishEyeLocationOffset_y + playbackVideoCommentSize.Height + m_btnDPTZ[0].Height + m_btnCapture[0].Height);
                        m_btnFishEyeNo[camIndex].Visible = m_isNeedToDisplayFishEye[camIndex];
                        // Centred horizontally, with its top edge at the vertical middle. For a
                        // window at x 0 that is 400 wide and a 100 px label: x = 0 + 200 - 50 =
                        // 150.
                        m_informationLbl[camIndex].Location = new System.Drawing.Point(startTopLeftPointOfWindowsCan.X + sizeOfWindowsCan.Width / 2 - m_informationLbl[camIndex].Width / 2, startTopLeftPointOfWindowsCan.Y + sizeOfWindowsCan.Height / 2);

                        if (m_tableLayoutPanelDPTZ != null)
                        {
                            // Docked to the window's bottom edge and stretched to the window
                            // width, keeping the template height.
                            m_tableLayoutPanelDPTZ[camIndex].Location = new System.Drawing.Point(startTopLeftPointOfWindowsCan.X, startTopLeftPointOfWindowsCan.Y + sizeOfWindowsCan.Height - tableLayoutPanelDPTZSize.Height);
                            m_tableLayoutPanelDPTZ[camIndex].Size = new System.Drawing.Size(sizeOfWindowsCan.Width, tableLayoutPanelDPTZSize.Height);
                            // Shown only while digital PTZ is on, DPTZ is enabled for this camera
                            // and no zoom rectangle is being drawn on it.
                            m_tableLayoutPanelDPTZ[camIndex].Visible = (m_enableDigitalPTZ && m_isDPtzEnabled[camIndex] && !m_isZoomInRect[camIndex]);
                        }
                        m_playbackDisplayPanel[camIndex].Location = new System.Drawing.Point(startTopLeftPointOfWindowsCan.X, startTopLeftPointOfWindowsCan.Y);
                        // One pixel smaller in each direction than the grid cell.
                        m_playbackDisplayPanel[camIndex].Size = new System.Drawing.Size(sizeOfWindowsCan.Width - 1, sizeOfWindowsCan.Height - 1);
                        m_playbackDisplayPanel[camIndex].Visible = isShowDisplayPanel;

                        // When the panels are visible, the overlay controls of every camera, not
                        // just this one, are raised above them so the panels do not cover them.
                        // This repeats for each shown window.
                        if (isShowDisplayPanel)
                        {
                            for (int camIndex2 = 0; camIndex2 < m_btnDPTZ.Length; camIndex2++)
                            {
                                m_btnDPTZ[camIndex2].BringToFront();
                                m_btnCapture[camIndex2].BringToFront();
                                m_btnFishEyeNo[camIndex2].BringToFront();
                                m_informationLbl[camIndex2].BringToFront();

                                if (m_tableLayoutPanelDPTZ != null)
                                {
                                    m_trackBarDPtz[camIndex2].BringToFront();
                                    m_btnDZoomIn[camIndex2].BringToFront();
                                    m_btnDZoomOut[camIndex2].BringToFront();
                                    m_tableLayoutPanelDPTZ[camIndex2].BringToFront();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the layout in one of three ways. 1x1 shows the first listed camera and makes it
        /// the selected one. Fixed grids use the chosen view with a height scaled for non-square
        /// grids. Any other view, including Auto, picks a grid from the camera count.
        /// m_calculatedScreenView is reset to 1x1 first and changed only in the automatic branch.
        /// Callers hide all windows beforehand when switching modes.
        /// </summary>
        private void CreateWindowsToGUI()
        {
            // A new zero-filled array each time; unused entries stay zero, and UpdateGUIPosition
            // reads that zero as an empty slot.
            int[] camList = new int[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
            int camListSize = 0;
            m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1;
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1)
            {
                this.GetCurrPageCamList(ref camList, ref camListSize);
                // Camera numbers are 1-based and m_currentSelectedCam is 0-based; with an empty
                // list camList[0] is 0, so this becomes -1.
                m_currentSelectedCam = camList[0] - 1;
                string showCamList = this.camListToString(camList, camListSize);
                string hideCamList = this.camListToHideString(camList, camListSize);
                // Unlike the grid branches, full-screen passes m_videoHeight unscaled.
                m_sdkContainer.SetScreenModeAutoArrange(showCamList, ConvertViewToSDKScreenMode(m_currScreenView), m_viewable_x, m_viewable_y, m_videoWidth, m_videoHeight);
                m_sdkContainer.SetScreenModeWindowsShow(showCamList);
                m_sdkContainer.SetScreenModeWindowsHide(hideCamList);
            }
            else if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2
                    || m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3
                    || m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4
                    || m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4
                    || m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3
                    || m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5
                    || m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6)
            {
                this.GetCurrPageCamList(ref camList, ref camListSize);
                string showCamList = this.camListToString(camList, camListSize);
                string hideCamList = this.camListToHideString(camList, camListSize);

                // The height is scaled for the 2x3 and 3x4 views because they are sent to the SDK
                // as the larger square modes.
                m_sdkContainer.SetScreenModeAutoArrange(showCamList, ConvertViewToSDKScreenMode(m_currScreenView), m_viewable_x, m_viewable_y, m_videoWidth, ConvertViewToSDKScreenHeight(m_currScreenView, m_videoHeight));
                m_sdkContainer.SetScreenModeWindowsShow(showCamList);
                m_sdkContainer.SetScreenModeWindowsHide(hideCamList);
            }
            else
            {
                this.GetCurrPageCamList(ref camList, ref camListSize);
                string showCamList = this.camListToString(camList, camListSize);
                string hideCamList = this.camListToHideString(camList, camListSize);
                // Automatic layout picks the smallest grid that holds the selected cameras, for
                // example 5 or 6 cameras use the 2x3 view, 7 to 9 the nine view and 10 to 12 the
                // 3x4 view. Counts above 32 fall back to the hex view.
                if (camListSize == 1)
                {
                    m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1;
                    m_currentSelectedCam = camList[0] - 1;
                }
                else if (camListSize > 1 && camListSize <= 4)
                {
                    m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2;
                }
                else if (camListSize > 4 && camListSize <= 6)
                {
                    m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3;
                }
                else if (camListSize > 6 && camListSize <= 9)
                {
                    m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3;
                }
                else if (camListSize > 9 && camListSize <= 12)
                {
                    m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4;
                }
                else if (camListSize > 12 && camListSize <= MAX_NUM_OF_CAM_PER_NXR_SET)
                {
                    // From 13 up to MAX_NUM_OF_CAM_PER_NXR_SET cameras the 4x4 view is used, and
                    // from there up to 25 the 5x5 view. 26 to 32 cameras use 6x6.
                    m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4;
                }
                else if (camListSize > MAX_NUM_OF_CAM_PER_NXR_SET && camListSize <= 25)
                {
                    m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5;
                }
                else if (camListSize > 25 && camListSize <= 32)
                {
                    m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6;
                }
                else
                {
                    // Also reached when camListSize is 0.
                    m_calculatedScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4;
                }

                m_sdkContainer.SetScreenModeAutoArrange(showCamList, ConvertViewToSDKScreenMode(m_calculatedScreenView), m_viewable_x, m_viewable_y, m_videoWidth, ConvertViewToSDKScreenHeight(m_calculatedScreenView, m_videoHeight));
                m_sdkContainer.SetScreenModeWindowsShow(showCamList);
                m_sdkContainer.SetScreenModeWindowsHide(hideCamList);
            }
            // Must be stored before UpdateGUIPosition, which reads it to know which camera sits in
            // each window.
            m_lastCamList = camList;
            UpdateGUIPosition();
        }

        /// <summary>
        /// Scales the height for grids the SDK lays out as a larger square mode. 2x3 gives 480 ×
        /// 1.5 = 720. 3x4 gives 480 × 1.3333333 = 639.99998, which truncates to 639. Every other
        /// view returns the height unchanged.
        /// </summary>
        private int ConvertViewToSDKScreenHeight(ViewSelectionCtrl.ViewSelectionCtrl.Views view, int height)
        {
            switch (view)
            {
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3:
                    return (int)(height * 1.5);
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4:
                    return (int)(height * 1.3333333);
                default:
                    return height;
            }
        }

        /// <summary>
        /// 2x3 is sent as the 3x3 mode and 3x4 as the 4x4 mode, with the height adjusted by
        /// ConvertViewToSDKScreenHeight. Views not listed, such as ViewAuto, map to SM_2x2.
        /// </summary>
        private int ConvertViewToSDKScreenMode(ViewSelectionCtrl.ViewSelectionCtrl.Views view)
        {
            switch (view)
            {
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1:
                    return SM_1x1;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2:
                    return SM_2x2;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3:
                    return SM_3x3;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3:
                    return SM_3x3;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4:
                    return SM_4x4;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4:
                    return SM_4x4;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5:
                    return SM_5x5;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6:
                    return SM_6x6;
                default:
                    return SM_2x2;
            }
        }

        /// <summary>
        /// Camera numbers in camList are 1-based. When no camera is picked in the view selector,
        /// every camera is listed. Only the cameras camList has room for (the playback windows)
        /// are listed; the selector starts with a longer list of its own.
        /// </summary>
        private void GetCurrPageCamList(ref int[] camList, ref int size)
        {
            // m_currScreenPage is not read here, so the list depends only on the selector's flags.
            // Flags F, T, F, T give {2, 4} with size 2.
            size = 0;
            bool[] selectedCams = m_viewSelectionCtrl.GetCamViewingList();
            bool hasSelectedCams = false;
            for (int i = 0; i < selectedCams.Length && i < camList.Length; i++)
            {
                if (selectedCams[i])
                {
                    hasSelectedCams = true;
                    camList[size++] = i + 1;
                }
            }

            // With no flag set, every slot up to the shorter of the two lengths is listed: four
            // false flags give {1, 2, 3, 4}.
            if (!hasSelectedCams)
            {
                for (int i = 0; i < selectedCams.Length && i < camList.Length; i++)
                {
                    selectedCams[i] = true;
                    camList[size++] = i + 1;
                }
            }
        }

        /// <summary>
        /// Builds a space-separated list with a trailing space, so {2, 4} gives "2 4 ". Size 0
        /// gives an empty string.
        /// </summary>
        private string camListToString(int[] camList, int size)
        {
            int i;
            string camListString = "";
            for (i = 0; i < size; i++)
            {
                camListString += (camList[i] + " ");
            }
            return camListString;
        }

        /// <summary>
        /// Lists every window number from 1 to Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION that
        /// camList does not hold. With a section of 4, {2, 4} gives "1 3 ". Out-of-range numbers
        /// are ignored, and duplicates only clear the same slot twice.
        /// </summary>
        private string camListToHideString(int[] camList, int size)
        {
            int i;
            int[] validList = new int[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
            for (i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
            {
                validList[i] = (i + 1);
            }
            for (i = 0; i < size; i++)
            {
                if (camList[i] > 0 && camList[i] <= Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION)
                {
                    validList[camList[i] - 1] = 0;
                }
            }
            string hiddenCamListString = "";
            for (i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
            {
                if (validList[i] > 0)
                {
                    hiddenCamListString += (validList[i] + " ");
                }
            }
            return hiddenCamListString;
        }

        /// <summary>
        /// Changes nothing while connected to TVT. SDK windows are numbered from 1, so the loop
        /// runs 1-based and reads the 0-based flag arrays at i - 1. An installed and selected
        /// camera is set active. Any other camera is also set active when multi-cam mode is off and
        /// either an NXR is connected or 100-frame recording is set. Otherwise the window is
        /// frozen.
        /// </summary>
        private void SetWindowsActiveState()
        {
            if (GetIsConnectedTvt())
            {
                return;
            }
            for (int i = 1; i <= Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
            {
                if (m_camIsInstalled[i - 1] && m_camIsSelected[i - 1])
                {
                    m_sdkContainer.SetScreenModeWindowsActive(i, WS_Active);
                }
                else
                {
                    if (!m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                    {
                        if (m_isConnectedNXR || m_is100FrameModeRecording)
                        {
                            m_sdkContainer.SetScreenModeWindowsActive(i, WS_Active);
                            continue;
                        }
                    }
                    m_sdkContainer.SetScreenModeWindowsActive(i, WS_Freeze);
                }
            }
        }

        /// <summary>
        /// Marks every camera as installed and selected and returns to page 0 in Auto view, all
        /// under m_lockCamSelection. UpdateCamSelection then runs after the lock is released.
        /// </summary>
        private void ResetAllCamState()
        {
            m_maxNumOfCamInTxer = (short)Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
            lock (m_lockCamSelection)
            {
                CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_camIsInstalled, true);
                CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_camIsSelected, true);
                m_currScreenPage = 0;
                m_currScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto;
            }
            UpdateCamSelection(m_camIsSelected);
        }

        /// <summary>
        /// camNum is a 0-based index into m_camIsSelected. A checked camera becomes the current
        /// single camera even when the view does not change.
        /// </summary>
        public void SetCameraStatus(short camNum, bool isChecked)
        {
            if (isChecked)
            {
                // single cam state
                m_currentSelectedCam = camNum;
            }

            // In full-screen at most one camera stays selected: all flags up to
            // m_maxNumOfCamInTxer are cleared, then only camNum is set.
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1)
            {
                // single mode
                lock (m_lockCamSelection)
                {
                    for (short i = 0; i < m_maxNumOfCamInTxer; ++i)
                    {
                        m_camIsSelected[i] = false;
                    }
                    m_camIsSelected[camNum] = isChecked;
                }
                CreateWindowsToGUI();
                SetWindowsActiveState();
            }
            else if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto)
            {
                // multiple mode 
                m_camIsSelected[camNum] = isChecked;
                CreateWindowsToGUI();
                SetWindowsActiveState();
                ScreenModeChangeToAutoScreenMode();

                // camIndex ends as the highest selected index. The icon is drawn for that camera,
                // but the zoom level is read from m_currentSelectedCam, and a value above 100
                // percent counts as zoomed.
                int camCount = 0, camIndex = 0;
                for (short i = 0; i < m_maxNumOfCamInTxer; ++i)
                {
                    if (m_camIsSelected[i])
                    {
                        camCount++;
                        camIndex = i;
                    }
                }

                short dZoomVal = m_sdkContainer.GetDigitalZoom((short)m_currentSelectedCam);
                SetDisplayDigitalPTZIcon((short)camIndex, true, (dZoomVal > 100));
            }
            else
            {
                // Other views only update the flag and the active or frozen state; the layout is
                // not rebuilt.
                m_camIsSelected[camNum] = isChecked;
                SetWindowsActiveState();
            }
        }

        public void SetVideoView(ViewSelectionCtrl.ViewSelectionCtrl.Views view)
        {
            // Goes through the view selector rather than changing m_currScreenView directly.
            m_viewSelectionCtrl.SetSelectedView(view, true);
        }

        /// <summary>
        /// Returns at once if already in Auto. Otherwise it starts from page 0, updates the
        /// selection UI and hides every SDK window so windows from the old layout do not remain. It
        /// then rebuilds the layout and the active states and resets digital zoom.
        /// </summary>
        public void ScreenModeChangeToAutoScreenMode()
        {
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto)
            {
                return;
            }
            m_currScreenPage = 0;
            m_currScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto;
            UpdateCameraSelectionToGUI();

            m_sdkContainer.SetScreenModeWindowsHide("ALL");
            CreateWindowsToGUI();
            SetWindowsActiveState();

            ResetAllDigitalZoom();
        }

        /// <summary>
        /// Same sequence as the Auto switch, but for the single-window view; returns at once if
        /// already 1x1.
        /// </summary>
        public void ScreenModeChangeToFullScreenMode()
        {
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1)
            {
                return;
            }
            m_currScreenPage = 0;
            m_currScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1;
            UpdateCameraSelectionToGUI();

            m_sdkContainer.SetScreenModeWindowsHide("ALL");
            CreateWindowsToGUI();
            SetWindowsActiveState();

            ResetAllDigitalZoom();
        }

        /// <summary>
        /// Selecting the quad view while already in it moves to the next page instead of resetting.
        /// Unlike the Auto and full-screen switches, this does not call UpdateCameraSelectionToGUI.
        /// </summary>
        public void ScreenModeChangeToQuadScreenMode()
        {
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2)
            {
                SeqChangeNextPage();
                return;
            }
            m_currScreenPage = 0;
            m_currScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2;
            m_sdkContainer.SetScreenModeWindowsHide("ALL");
            CreateWindowsToGUI();
            SetWindowsActiveState();

            ResetAllDigitalZoom();
        }

        /// <summary>
        /// Same pattern as the quad switch, for the 2x3 view: selecting it again pages forward.
        /// </summary>
        public void ScreenModeChangeTo2x3ScreenMode()
        {
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3)
            {
                SeqChangeNextPage();
                return;
            }
            m_currScreenPage = 0;
            m_currScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3;
            m_sdkContainer.SetScreenModeWindowsHide("ALL");
            CreateWindowsToGUI();
            SetWindowsActiveState();

            ResetAllDigitalZoom();
        }

        /// <summary>
        /// Same pattern as the quad switch, for the 3x4 view: selecting it again pages forward.
        /// </summary>
        public void ScreenModeChangeTo3x4ScreenMode()
        {
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4)
            {
                SeqChangeNextPage();
                return;
            }
            m_currScreenPage = 0;
            m_currScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4;
            m_sdkContainer.SetScreenModeWindowsHide("ALL");
            CreateWindowsToGUI();
            SetWindowsActiveState();

            ResetAllDigitalZoom();
        }

        /// <summary>
        /// Same pattern as the quad switch, for the 3x3 view. SeqChangeNextPage pages this view 8
        /// cameras at a time.
        /// </summary>
        public void ScreenModeChangeToNineScreenMode()
        {
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3)
            {
                SeqChangeNextPage();
                return;
            }
            m_currScreenPage = 0;
            m_currScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3;
            m_sdkContainer.SetScreenModeWindowsHide("ALL");
            CreateWindowsToGUI();
            SetWindowsActiveState();

            ResetAllDigitalZoom();
        }

        /// <summary>
        /// Switches to the 4x4 view. SeqChangeNextPage has no page size for 4x4, so selecting it
        /// again changes nothing.
        /// </summary>
        public void ScreenModeChangeToHexScreenMode()
        {
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4)
            {
                SeqChangeNextPage();
                return;
            }
            m_currScreenPage = 0;
            m_currScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4;
            m_sdkContainer.SetScreenModeWindowsHide("ALL");
            CreateWindowsToGUI();
            SetWindowsActiveState();

            ResetAllDigitalZoom();
        }

        /// <summary>
        /// totalNumOfPages holds a camera count: m_maxNumOfCamInTxer, or the multi-cam list length
        /// when multi-cam mode is on. Paging happens only when that count is larger than one page.
        /// In 3x3 a page holds 8 cameras, so 20 cameras give (20 + 7) / 8 = 3 pages.
        /// </summary>
        public void SeqChangeNextPage()
        {
            int totalNumOfPages = m_maxNumOfCamInTxer;
            if (m_playbackLogCtrl.GetIsMultiCamModeEnabled())
            {
                totalNumOfPages = m_playbackLogCtrl.GetSelectedMultiCamList().Count;
            }
            // -1 means the current view has no paging (for example 1x1, 4x4 or Auto), and the
            // method does nothing.
            int cntPerPage = -1;
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2
                && totalNumOfPages > 4)
            {
                cntPerPage = 4;
            }
            else if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3
                && totalNumOfPages > 6)
            {
                cntPerPage = 6;
            }
            else if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3
                && totalNumOfPages > 8)
            {
                cntPerPage = 8;
            }
            else if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4
                && totalNumOfPages > 12)
            {
                cntPerPage = 12;
            }
            if (cntPerPage > 0)
            {
                //make sure there exists some selected cameras
                bool existCam = false;
                int oldScreenPage = m_currScreenPage;
                // The loop keeps advancing until it finds a page with an installed and selected
                // camera; if no page has one, it stops back on the page it started from. existCam
                // is not reset per pass, so once set it stays set.
                do
                {
                    m_currScreenPage++;
                    // A partial last page counts as a page: 14 cameras in quad mode give 4 pages
                    // (0..3), the last holding cameras 13 and 14.
                    m_currScreenPage = (short)(m_currScreenPage % ((totalNumOfPages + cntPerPage - 1) / cntPerPage));
                    // Indexes m_camIsInstalled and m_camIsSelected by page slot, up to the camera
                    // count, which assumes both arrays hold at least totalNumOfPages entries.
                    for (short i = (short)(m_currScreenPage * cntPerPage); i < (short)(m_currScreenPage * cntPerPage + cntPerPage) && i < totalNumOfPages; i++)
                    {
                        if (m_camIsInstalled[i] && m_camIsSelected[i])
                        {
                            existCam = true;
                        }
                    }
                }
                while (!existCam && m_currScreenPage != oldScreenPage);

                // The layout is rebuilt only when the page actually changed.
                if (oldScreenPage != m_currScreenPage)
                {
                    CreateWindowsToGUI();
                    SetWindowsActiveState();
                }
            }
        }
        /// <summary>
        /// When in full-screen, this switches to Auto, which rebuilds the layout itself. Other
        /// views are rebuilt in place. Active states and the selector UI are refreshed in both
        /// cases.
        /// </summary>
        public void SetAllCamerasToBeSelected()
        {       
            CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_camIsSelected, true);

            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1)
            {
                ScreenModeChangeToAutoScreenMode();
            }
            else
            {
                CreateWindowsToGUI();
            }
            SetWindowsActiveState();
            UpdateCameraSelectionToGUI();
        }

        /// <summary>
        /// Resets the camera flags first, then initialises the SDK screen mode before the layout is
        /// built on it, and finally syncs the selector UI.
        /// </summary>
        private void SetToDefaultCamState()
        {
            ResetAllCamState();
            PreCreateWindows();
            CreateWindowsToGUI();
            UpdateCameraSelectionToGUI();
        }

        public void PreCreateWindows()
        {
            // The SDK always starts in the standard 2x2 mode, whatever view is selected.
            m_sdkContainer.InitScreenMode(SDKContainer.GarraRexStandardScreenMode.Mode2x2);
        }

        /// <summary>
        /// Moves m_logDisplayMode one value down, stepping once more to skip TWO_HOURS, and passes
        /// it to the log control. Stop followed by Start restarts m_delayZoomLogTimer, so quick
        /// repeated presses lead to one fetch after the last press.
        /// </summary>
        public void ZoomIn()
        {
            m_logDisplayMode--;
            if (m_logDisplayMode == LogDisplayMode.TWO_HOURS)
            {
                m_logDisplayMode--;
            }
            m_playbackLogCtrl.SetLogDisplayMode((int)m_logDisplayMode);
            m_isGetRemotePlaybackLogDueToZoomIn = true;

            m_delayZoomLogTimer.Stop();
            m_delayZoomLogTimer.Start();
        }

        /// <summary>
        /// Mirror of ZoomIn: moves one value up, skips TWO_HOURS the same way and restarts the
        /// delay timer.
        /// </summary>
        public void ZoomOut()
        {
            m_logDisplayMode++;
            if (m_logDisplayMode == LogDisplayMode.TWO_HOURS)
            {
                m_logDisplayMode++;
            }
            m_playbackLogCtrl.SetLogDisplayMode((int)m_logDisplayMode);
            m_isGetRemotePlaybackLogDueToZoomOut = true;

            m_delayZoomLogTimer.Stop();
            m_delayZoomLogTimer.Start();
        }

        public LogDisplayMode GetLogDisplayMode()
        {
            return m_logDisplayMode;
        }

        /// <summary>
        /// Sets m_isManualDisconnect and stops the redial timer before asking the SDK to
        /// disconnect, and also hides the auto-redial display.
        /// </summary>
        public void DisconnectAll()
        {
            AsyncLogWriter.logMessage(this, "Playback disconnect2.-DisconnectAll");
            m_isManualDisconnect = true;
            m_redialTimer.Stop();
            m_playbackInfoCtrl.SetShowAutoRedial(false);
            m_sdkContainer.Disconnect();
        }

        public void Close()
        {
            // Stops only the time-chart timer.
            m_playbackTimeChartTimer.Stop();
        }

        public bool GetIsPlaybackByOutSide()
        {
            return m_isPlaybackByOutside;
        }

        public bool GetIsAnySiteConnected()
        {
            // Any SDK state other than Idle counts as connected.
            if (m_sdkContainer.GetState() == SDKContainer.SDKState.Idle)
            {
                return false;
            }
            return true;
        }

        public void SetIsAllowLoginUserToPlayback(bool enable)
        {
            m_isAllowLoginUserToPlayback = enable;
        }

        public void SetIsAllowLoginUserToBackup(bool enable)
        {
            m_isAllowLoginUserToBackup = enable;
        }

        public void SetIsAllowLoginUserToAudio(bool enable)
        {
            m_isAllowLoginUserToAudio = enable;
        }

        public bool GetIsAllowSiteToBackup()
        {
            return m_isAllowSiteToBackup;
        }

        /// <summary>
        /// 0-based index; it is -1 when the last full-screen build found no camera.
        /// </summary>
        public short GetCurrentSelectedCam()
        {
            return (short)m_currentSelectedCam;
        }

        public string GetCurrentConnectedSiteID()
        {
            // Returns m_siteIDGoingToConnect, the stored target site ID.
            return m_siteIDGoingToConnect;
        }

        public short GetSelectedCamIndex()
        {
            // the camera selected, as it is kept 0-based, numbered from 1
            return (short)(m_currentSelectedCam + 1);
        }

        /// <summary>
        /// Get digital zoom value form PC UI control
        /// If the camera is connected TVT, use Windows form TrackBars and track bars are structured by cam index.
        /// Otherwise, the digital zoom value is read from the SDK container.
        /// </summary>
        /// <param name="cam_id"></param>
        /// <returns></returns>
        public short GetPcDigitalZoom(short cam_id)
        {
            // CreateDPTZ runs before the track bars are read. Track bar value v above 0 maps to
            // preset v - 1, and value 0 also maps to preset 0, so values 0 and 1 give the same
            // level; value 3 gives preset 2.
            if (GetIsConnectedTvt())
            {
                CreateDPTZ();
                if (m_trackBarDPtz[cam_id].Value > 0)
                {
                    return m_digitalZoomLevelPreset[m_trackBarDPtz[cam_id].Value - 1];
                }
                return m_digitalZoomLevelPreset[0];
            }
            else
            {
                return m_sdkContainer.GetDigitalZoom(cam_id);
            }
        }

        public bool IsDigitalZoomAllowed()
        {
            return true;
        }

        /// <summary>
        /// Takes the next level either as the first preset above the current one or as the next
        /// whole 100 percent step, then sends it to the SDK with the given centre and destination
        /// ratios.
        /// </summary>
        public void DigitalZoomNext(int camIndex, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, bool isZoomInEach100Percent, bool isZoomIn)
        {
            if (IsDigitalZoomAllowed())
            {
                short curDigitalZoom = GetPcDigitalZoom((short)camIndex);
                short nextDigitalZoom = 0;

                if (!isZoomInEach100Percent)
                {
                    nextDigitalZoom = GetNextDigitalZoomLevelPercent(curDigitalZoom);
                }
                else
                {
                    nextDigitalZoom = GetNext100PercentDigitalZoomLevel(curDigitalZoom);
                }

                m_sdkContainer.SetDigitalZoom((short)camIndex, center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, nextDigitalZoom, 0, 1);
            }
        }

        /// <summary>
        /// Setting TrackBar.Value raises ValueChanged when the value differs, so the manual flag is
        /// set before it. A level outside the bar's range makes TrackBar throw.
        /// </summary>
        public void SetDPTZLevel(int idx, int level)
        {
            AsyncLogWriter.logMessage(this, "SetDPTZLevel=" + level);
            m_isManualChangeDPTZLevel = true;
            CreateDPTZ();
            m_trackBarDPtz[idx].Value = level;
        }

        /// <summary>
        /// Returns the middle of the grid's top-left cell in screen pixels. In 2x3 there are three
        /// columns and two rows, so 1200 × 800 gives (200, 200). In 3x4 it is width / 8 and height
        /// / 6. For an N×N grid each side is divided by 2N, and Auto uses the calculated view for
        /// this.
        /// </summary>
        private Point GetScreenCamCenterPointFromPositionIndex(int screenWindowsWidth, int screenWindowsHeight)
        {
            int centerOfWindows_x = 0, centerOfWindows_y = 0;
            ViewSelectionCtrl.ViewSelectionCtrl.Views currView = m_currScreenView;
            switch (currView)
            {
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3:
                    centerOfWindows_x = screenWindowsWidth / 6;
                    centerOfWindows_y = screenWindowsHeight / 4;
                    break;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4:
                    {
                        centerOfWindows_x = screenWindowsWidth / 8;
                        centerOfWindows_y = screenWindowsHeight / 6;
                    }
                    break;
                default:
                    {
                        int layoutS = 1;
                        if (currView == ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto)
                        {
                            currView = m_calculatedScreenView;
                        }
                        if (currView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1)
                        {
                            layoutS = 2;
                        }
                        else if (currView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2)
                        {
                            layoutS = 4;
                        }
                        else if (currView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3)
                        {
                            layoutS = 6;
                        }
                        else if (currView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4)
                        {
                            layoutS = 8;
                        }
                        else if (currView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5)
                        {
                            layoutS = 10;
                        }
                        else if (currView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6)
                        {
                            layoutS = 12;
                        }

                        centerOfWindows_x = screenWindowsWidth / layoutS;
                        centerOfWindows_y = screenWindowsHeight / layoutS;
                    }
                    break;
            }
            return new Point(centerOfWindows_x, centerOfWindows_y);
        }
        
        /// <summary>
        /// Zooms the camera about the centre of the top-left cell. zoomLevel is an index into
        /// m_digitalZoomLevelPreset.
        /// </summary>
        private void DigitalZoomOnCenter(int camIdx, int zoomLevel, int windowsWidth, int windowsHeight)
        {
            double destVideoCoordinateWidthRatio = 0;
            double destVideoCoordinateHeightRatio = 0;
            double destScreenCoordinateWidthRatio = 0;
            double destScreenCoordinateHeightRatio = 0;

            Point centerPoint = GetScreenCamCenterPointFromPositionIndex(windowsWidth, windowsHeight);
            AsyncLogWriter.logMessage(this, "centerPoint=" + windowsWidth + "," + windowsHeight + "," + centerPoint.X + "," + centerPoint.Y);

            // The converter's screen ratios land in the destVideo variables and its video ratios
            // in the destScreen variables. SetDigitalZoom therefore gets the converter's video
            // ratios first and its screen ratios second.
            ConvertCamPixelIntoRatio(camIdx, (short)centerPoint.X, (short)centerPoint.Y, ref destVideoCoordinateWidthRatio, ref destVideoCoordinateHeightRatio, ref destScreenCoordinateWidthRatio, ref destScreenCoordinateHeightRatio);
            short dZoomLevel = m_digitalZoomLevelPreset[zoomLevel];

            m_sdkContainer.SetDigitalZoom((short)camIdx, destScreenCoordinateWidthRatio, destScreenCoordinateHeightRatio, destVideoCoordinateWidthRatio, destVideoCoordinateHeightRatio, dZoomLevel, 0, 1);
        }

        /// <summary>
        /// Clears the region of interest and returns to 100 percent centred at 0.5, 0.5. It also
        /// restores the default cursor and shows the PTZ icon as not zoomed.
        /// </summary>
        public void DigitalZoomRestore(int camIdx)
        {
            ResetROI(camIdx);
            if (IsDigitalZoomAllowed())
            {
                m_sdkContainer.SetDigitalZoom((short)camIdx, 0.5, 0.5, 0.5, 0.5, 100, 0, 1);
                m_sdkContainer.SetCursor(Cursors.Default);
                SetDisplayDigitalPTZIcon((short)camIdx, true, false);
            }
        }

        /// <summary>
        /// Returns the first preset above the current value, assuming the presets rise. With
        /// presets 100, 200 and 400, 200 gives 400. At the top, 400 wraps to the first preset, and
        /// m_currentDigitalZoomLevelIndex is left unchanged in that case.
        /// </summary>
        public short GetNextDigitalZoomLevelPercent(short currentZoomPercent)
        {
            short nextZoomPercent = m_digitalZoomLevelPreset[0];
            int iNumDigitalZoomLevels = m_digitalZoomLevelPreset.Length;
            for (int i = 0; i < iNumDigitalZoomLevels; i++)
            {
                if (m_digitalZoomLevelPreset[i] > currentZoomPercent)
                {
                    nextZoomPercent = m_digitalZoomLevelPreset[i];
                    m_currentDigitalZoomLevelIndex = i;
                    break;
                }
            }
            return nextZoomPercent;
        }

        /// <summary>
        /// Targets the next whole hundred by integer division: 150 gives (250 / 100) × 100 = 200,
        /// and 200 gives 300. If that target is not a preset, the current value is returned and the
        /// index is not changed.
        /// </summary>
        private short GetNext100PercentDigitalZoomLevel(short currentZoomPercent)
        {
            short nextZoomPercent = currentZoomPercent;
            int iNumDigitalZoomLevels = m_digitalZoomLevelPreset.Length;
            for (int i = 0; i < iNumDigitalZoomLevels; i++)
            {
                if (((currentZoomPercent + 100) / 100) * 100 == m_digitalZoomLevelPreset[i])
                {
                    nextZoomPercent = m_digitalZoomLevelPreset[i];
                    m_currentDigitalZoomLevelIndex = i;
                    break;
                }
            }
            return nextZoomPercent;
        }

        public void ConvertCamPixelIntoRatio(int camIndex, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            // A straight pass-through; the screen ratios come back in the first pair of refs and
            // the video ratios in the second.
            m_sdkContainer.ConvertPcCamPixelIntoRatio((short)camIndex, screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
        }

        /// <summary>
        /// Runs only while m_isFirstInit is set and clears it at once, so later calls do nothing
        /// unless the flag is set again. Each window without a zoom rectangle is reset to the first
        /// preset, centred, with the default cursor.
        /// </summary>
        public void ResetAllDigitalZoom()
        {
            if (m_isFirstInit)
            {
                m_isFirstInit = false;
                for (short i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                {
                    if (!m_isZoomInRect[i])
                    {
                        m_sdkContainer.SetDigitalZoom(i, 0.5, 0.5, 0.5, 0.5, m_digitalZoomLevelPreset[0], 0, 1);
                        m_sdkContainer.SetCursor(Cursors.Default);
                    }
                }
            }
        }

        public void RefreshDisplayDigitalPTZIcon()
        {
            if (IsDigitalZoomAllowed())
            {
                // Reads the zoom of the current camera; any value above 100 percent counts as
                // zoomed.
                short currDigitalZoom = m_sdkContainer.GetDigitalZoom((short)m_currentSelectedCam);
                SetDisplayDigitalPTZIcon((short)m_currentSelectedCam, true, (currDigitalZoom > 100));
            }
            else
            {
                ResetAllDigitalZoom();
            }
        }

        public void SetDisplayDigitalPTZIcon(short cam_id, bool isEnabled, bool isZoomed)
        {
            // The icon is forced off whenever digital PTZ is disabled, whatever the caller asked
            // for.
            if (!m_enableDigitalPTZ)
            {
                isEnabled = false;
            }
            SetDisplayDPTZIcon(cam_id, isEnabled);
        }
        /// <summary>
        /// Each OSD setter records its value in a fixed slot of m_POSOSDSetting and then forwards
        /// it to the SDK: slot 2 for text transparency, 5 for background transparency, 6 for
        /// show-on-snapshot and 0 for colour.
        /// </summary>
        public void SetOSDTransparancyValue(int value)
        {
            this.m_POSOSDSetting[2] = value;
            m_sdkContainer.SetOSDTransparancyValue(value);
        }
        public void SetOSDBgTransparancyValue(int value)
        {
            this.m_POSOSDSetting[5] = value;
            m_sdkContainer.SetOSDBgTransparancyValue(value);
        }
        public void SetOSDShowOnSnapshotValue(int value)
        {
            this.m_POSOSDSetting[6] = value;
            m_sdkContainer.SetOSDShowOnSnapshotValue(value);
        }
        public void SetOSDColor(int id)
        {
            this.m_POSOSDSetting[0] = id;
            m_sdkContainer.SetOSDColor(id);
        }
        public void SetOSDEnable(bool enable)
        {
            // The enable flag is kept in m_showPOSOSD rather than in the settings array.
            m_showPOSOSD = enable;
            m_sdkContainer.SetOSDEnable(enable);
        }
    }
}
