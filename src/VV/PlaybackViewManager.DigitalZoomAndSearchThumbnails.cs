/*
 * Runs two per-camera playback features: an on-screen digital zoom bar that is toggled and built
 * lazily, and thumbnail and face-image requests for the playback log and thumbnail search mode.
 * Zoom state lives in parallel per-camera arrays (m_isDPtzEnabled, m_isZoomInRect and the control
 * arrays) indexed by the camera number stored in each control's Tag. Thumbnail work runs under
 * m_lockPlaybackThumbnailSearchMode and coordinates through shared flags such as
 * m_isSentGetThumbnailForSearchMode and m_currentRequestedThumbnailTimeIndex. The lock is released
 * around calls into m_playbackLogCtrl and re-entered in finally blocks, so each method's final
 * Monitor.Exit stays balanced. GetIsRecordingLogContainCam decides whether any recording exists at
 * a time by matching it against m_recordingLog at the resolution of the current display mode.
 */
using System;
using VV.Playback.PlaybackLogCtrl;
using System.Collections.Generic;
using VV.Playback;
using System.Windows.Forms;
using VideoViewXml;
using System.Threading;
using System.Drawing;
using MelveTix;
using CalroZa;
using VV.Playback.PlaybackLogCtrl;

namespace VV
{
    public partial class PlaybackViewManager
    {
        #region Digital Zoom

        /// <summary>
        /// Shared click handler for every camera's zoom toggle button. It flips that camera's flag,
        /// refreshes its icon and bar, and restores the zoom when the flag turns off. It then
        /// enables quad decode only while no camera has zoom on; for example, flags [false, true,
        /// false] lead to EnableQuadDecode(false).
        /// </summary>
        private void m_btnDPTZ_Click(object sender, EventArgs e)
        {
            // Tag must hold a boxed int camera index; any other Tag type throws
            // InvalidCastException when unboxed.
            int idx = (int)((Button)sender).Tag;
            m_isDPtzEnabled[idx] = !m_isDPtzEnabled[idx];
            UpdateDPTZGUI(idx);

            // DPTZ가 Hide될 때 Restore.
            if (m_isDPtzEnabled[idx] == false)
            {
                DigitalZoomRestore(idx);
            }

            // Despite its name, isIndeterminate only records whether at least one camera still has
            // digital zoom enabled.
            bool isIndeterminate = false;
            for (int i = 0; i < m_isDPtzEnabled.Length; i++)
            {
                if (m_isDPtzEnabled[i])
                {
                    isIndeterminate = true;
                    break;
                }
            }
            m_sdkContainer.EnableQuadDecode(!isIndeterminate);
        }
        /// <summary>
        /// Builds one zoom bar per camera slot (zoom-out button, track bar, zoom-in button) and
        /// wires its events. The null check makes every call after the first a no-op, which matters
        /// because UpdateDPTZGUI calls this on each state change.
        /// </summary>
        private void CreateDPTZ()
        {
            if (m_tableLayoutPanelDPTZ == null)
            {
                // All four arrays are sized to Global.MAX_NUM_OF_CAMERA, and the later loops index
                // them with the same j, so they must keep equal lengths.
                m_tableLayoutPanelDPTZ = new TableLayoutPanel[Global.MAX_NUM_OF_CAMERA];
                m_btnDZoomIn = new Button[Global.MAX_NUM_OF_CAMERA];
                m_btnDZoomOut = new Button[Global.MAX_NUM_OF_CAMERA];
                m_trackBarDPtz = new TrackBar[Global.MAX_NUM_OF_CAMERA];

                for (int j = 0; j < m_btnDZoomIn.Length; j++)
                {
                    m_btnDZoomIn[j] = new Button();
                    m_btnDZoomIn[j].BackgroundImage = VV.Properties.Resources._1245749534_zoom_in;
                    m_btnDZoomIn[j].BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                    m_btnDZoomIn[j].Dock = System.Windows.Forms.DockStyle.Fill;
                    m_btnDZoomIn[j].Location = new System.Drawing.Point(667, 1);
                    m_btnDZoomIn[j].Margin = new System.Windows.Forms.Padding(0);
                    m_btnDZoomIn[j].Name = "btnDZoomIn";
                    m_btnDZoomIn[j].Size = new System.Drawing.Size(30, 22);
                    m_btnDZoomIn[j].TabIndex = 4;
                    m_btnDZoomIn[j].UseVisualStyleBackColor = true;
                    // The camera index in Tag lets the shared click and value-changed handlers
                    // know which camera's bar raised the event.
                    m_btnDZoomIn[j].Tag = j;
                }
                for (int j = 0; j < m_btnDZoomOut.Length; j++)
                {
                    m_btnDZoomOut[j] = new Button();
                    m_btnDZoomOut[j].BackgroundImage = VV.Properties.Resources._1245749574_zoom_out;
                    m_btnDZoomOut[j].BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                    m_btnDZoomOut[j].Dock = System.Windows.Forms.DockStyle.Fill;
                    m_btnDZoomOut[j].Location = new System.Drawing.Point(1, 1);
                    m_btnDZoomOut[j].Margin = new System.Windows.Forms.Padding(0);
                    m_btnDZoomOut[j].Name = "btnDZoomOut";
                    m_btnDZoomOut[j].Size = new System.Drawing.Size(22, 22);
                    m_btnDZoomOut[j].TabIndex = 3;
                    m_btnDZoomOut[j].UseVisualStyleBackColor = true;
                    m_btnDZoomOut[j].Tag = j;

                }
                for (int j = 0; j < m_trackBarDPtz.Length; j++)
                {
                    m_trackBarDPtz[j] = new System.Windows.Forms.TrackBar();
                    m_trackBarDPtz[j].Dock = System.Windows.Forms.DockStyle.Fill;
                    // The track bar runs from 0 (the default Minimum) to 4 in steps of 1.
                    // UpdateDPTZGUI puts it back to 0 when zoom is turned off.
                    m_trackBarDPtz[j].LargeChange = 1;
                    m_trackBarDPtz[j].Location = new System.Drawing.Point(24, 1);
                    m_trackBarDPtz[j].Margin = new System.Windows.Forms.Padding(0);
                    m_trackBarDPtz[j].Maximum = 4;
                    m_trackBarDPtz[j].Name = "trackBarDPtz";
                    m_trackBarDPtz[j].Size = new System.Drawing.Size(642, 22);
                    m_trackBarDPtz[j].TabIndex = 1;
                    m_trackBarDPtz[j].TickStyle = System.Windows.Forms.TickStyle.None;
                    m_trackBarDPtz[j].Tag = j;
                }
                for (int j = 0; j < m_tableLayoutPanelDPTZ.Length; j++)
                {
                    m_tableLayoutPanelDPTZ[j] = new TableLayoutPanel();
                    m_tableLayoutPanelDPTZ[j].BackColor = System.Drawing.SystemColors.Control;
                    m_tableLayoutPanelDPTZ[j].CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
                    m_tableLayoutPanelDPTZ[j].ColumnCount = 3;
                    // Columns are a 22-pixel cell for zoom-out, the remaining width for the track
                    // bar and a 30-pixel cell for zoom-in, matching the column indices 0, 1 and 2
                    // used in the Add calls below.
                    m_tableLayoutPanelDPTZ[j].ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
                    m_tableLayoutPanelDPTZ[j].ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                    m_tableLayoutPanelDPTZ[j].ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
                    m_tableLayoutPanelDPTZ[j].Controls.Add(m_btnDZoomIn[j], 2, 0);
                    m_tableLayoutPanelDPTZ[j].Controls.Add(m_trackBarDPtz[j], 1, 0);
                    m_tableLayoutPanelDPTZ[j].Controls.Add(m_btnDZoomOut[j], 0, 0);
                    m_tableLayoutPanelDPTZ[j].Location = new System.Drawing.Point(0, 516);
                    m_tableLayoutPanelDPTZ[j].Margin = new System.Windows.Forms.Padding(0);
                    m_tableLayoutPanelDPTZ[j].Name = "tableLayoutPanelDPTZ";
                    m_tableLayoutPanelDPTZ[j].RowCount = 1;
                    m_tableLayoutPanelDPTZ[j].RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                    m_tableLayoutPanelDPTZ[j].Size = new System.Drawing.Size(698, 24);
                    m_tableLayoutPanelDPTZ[j].TabIndex = 14;
                    // Panels start hidden; UpdateDPTZGUI shows a panel only while its camera has
                    // zoom enabled and is not in rectangle-zoom mode.
                    m_tableLayoutPanelDPTZ[j].Visible = false;
                    m_tableLayoutPanelDPTZ[j].Tag = j;
                }

                // The panels are added to the SDK panel first, because BringToFront reorders a
                // control only among its parent's children.
                m_playbackSdkPanel.Controls.AddRange(m_tableLayoutPanelDPTZ);
                for (int j = 0; j < m_btnDZoomIn.Length; j++)
                {
                    m_btnDZoomIn[j].BringToFront();
                    m_btnDZoomOut[j].BringToFront();
                    m_trackBarDPtz[j].BringToFront();
                    m_tableLayoutPanelDPTZ[j].BringToFront();
                    // Handlers are attached inside the run-once block, so each control gets
                    // exactly one subscription. Attaching them anywhere else would fire them
                    // twice.
                    m_trackBarDPtz[j].ValueChanged += new System.EventHandler(m_trackBarDPtz_ValueChanged);
                    m_btnDZoomIn[j].Click += new EventHandler(m_btnDZoomIn_Click);
                    m_btnDZoomOut[j].Click += new EventHandler(m_btnDZoomOut_Click);
                }
                UpdateGUIPosition();
            }
        }

        #endregion

        #region GUI Function

        /// <summary>
        /// Sets the fisheye button image from the camera's current mode. The zoom icon is shown
        /// only in No mode and hidden in PTZ and DualView. Any other mode value leaves both
        /// unchanged.
        /// </summary>
        private void UpdateFishEyeGUI(int idx)
        {
            switch (m_fishEyeMode[idx])
            {
                case SDKContainer.FishEyeMode.No:
                    m_btnFishEyeNo[idx].BackgroundImage = VV.Properties.Resources.fisheye_new_20x20;
                    SetDisplayDPTZIcon(idx, true);
                    break;
                case SDKContainer.FishEyeMode.PTZ:
                    m_btnFishEyeNo[idx].BackgroundImage = VV.Properties.Resources.fisheye_new_20x20_normal;
                    SetDisplayDPTZIcon(idx, false);
                    break;
                case SDKContainer.FishEyeMode.DualView:
                    m_btnFishEyeNo[idx].BackgroundImage = VV.Properties.Resources.fisheye_new_20x20_normal;
                    SetDisplayDPTZIcon(idx, false);
                    break;
            }
        }
        /// <summary>
        /// Refreshes one camera's zoom toggle image and bar visibility. CreateDPTZ runs when zoom
        /// is being shown and also when it is turned off, so the track bar exists before it is
        /// reset. When zoom is enabled in rectangle mode nothing is created, which is why the panel
        /// array is null-checked at the end.
        /// </summary>
        private void UpdateDPTZGUI(int idx)
        {
            if (m_isDPtzEnabled[idx])
            {
                m_btnDPTZ[idx].BackgroundImage = VV.Properties.Resources.zoom_in_selected;
            }
            else
            {
                m_btnDPTZ[idx].BackgroundImage = VV.Properties.Resources._1245749534_zoom_in;
            }

            if (m_isDPtzEnabled[idx] && !m_isZoomInRect[idx])
            {
                CreateDPTZ();
            }
            if (m_isDPtzEnabled[idx] == false)
            {
                CreateDPTZ();
                if (m_trackBarDPtz != null)
                {
                    // Setting the value to 0 returns the slider to its lowest step for the next
                    // time zoom is shown; a change of value also raises ValueChanged.
                    m_trackBarDPtz[idx].Value = 0;
                }
            }
            // Visible only for enabled zoom outside rectangle mode; for example, enabled with
            // m_isZoomInRect true keeps the bar hidden even though zoom is on.
            if (m_tableLayoutPanelDPTZ != null)
                m_tableLayoutPanelDPTZ[idx].Visible = m_isDPtzEnabled[idx] && !m_isZoomInRect[idx];
        }

        #endregion

        #region Search Mode Thumbnail

        /// <summary>
        /// Fires one delayed thumbnail request, since it stops its own timer at once. When not
        /// connected to an NXR, it first drops cameras the user can no longer monitor from the last
        /// camera list. It then requests thumbnails or face images for the span from the last
        /// requested time to the next log entry. If no recording exists at that time, it instead
        /// clears previews and refreshes the camera-selection form.
        /// </summary>
        private void m_delayGetPlaybackThumbnailTimer_Tick(object sender, EventArgs e)
        {
            bool lockTaken = false;
            try
            {
                // The ref lockTaken overload lets the finally block release the lock only if it
                // was actually acquired.
                Monitor.Enter(m_lockPlaybackThumbnailSearchMode, ref lockTaken);
                m_delayGetPlaybackThumbnailTimer.Stop();
                if (!m_isConnectedNXR)
                {
                    // prevent diconnected
                    bool[] tempCamList = m_playbackLogCtrl.GetCameraMonitorRight();
                    // This only turns cameras off, never on, and it reads tempCamList with the old
                    // list's indices, so the rights array must be at least as long.
                    if (m_lastGetPlaybackThumbnailCamList != null && tempCamList != null)
                    {
                        for (int i = 0; i < m_lastGetPlaybackThumbnailCamList.Length; i++)
                        {
                            if (m_lastGetPlaybackThumbnailCamList[i] && !tempCamList[i])
                                m_lastGetPlaybackThumbnailCamList[i] = false;
                        }
                    }
                }
                if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes
                    || m_getPlaybackThumbnailInSearchMode
                    || m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode)
                {
                    // The request window ends at the next recording-log time after the start, so
                    // each request covers one log slot.
                    DateTime endDateTime = m_playbackLogCtrl.GetNextDateTimeInRecordingLog(m_lastGetPlaybackThumbnailDateTime);
                    string faceFilter = m_playbackLogCtrl.GetFaceFilter();
                    if (GetIsRecordingLogContainCam(m_lastGetPlaybackThumbnailDateTime) == true)
                    {
                        // Marks a request as outstanding; StartGetThumbnailForSearchMode reads
                        // this flag to decide whether it must wait for a response before sending
                        // more.
                        m_isSentGetThumbnailForSearchMode = true;

                        if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode) {
                            // The face-search camera number is 1-based, and 0 means no specific
                            // camera. For example, 3 clears the list and selects index 2 with the
                            // chosen face id, while 0 sends the current list with face id 0.
                            if (m_faceDetectionSearchCamNum != 0)
                            {
                                // The helper's return value replaces the list, so the index
                                // assignment below writes into the array that is actually sent.
                                m_lastGetPlaybackThumbnailCamList = CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_lastGetPlaybackThumbnailCamList, false);
                                m_lastGetPlaybackThumbnailCamList[m_faceDetectionSearchCamNum - 1] = true;
                                m_sdkContainer.GetPlaybackThumbnail(m_lastGetPlaybackThumbnailCamList, m_lastGetPlaybackThumbnailDateTime, endDateTime,
                                    SDKContainer.ThumbnailType.FaceDetection, m_faceDetectionSearchFaceId, FaceDetectionImageViewManager.MAX_NUM_OF_FACE_DETECTION_IMAGES, faceFilter);
                            }
                            else
                                m_sdkContainer.GetPlaybackThumbnail(m_lastGetPlaybackThumbnailCamList, m_lastGetPlaybackThumbnailDateTime, endDateTime,
                                            SDKContainer.ThumbnailType.FaceDetection, 0, FaceDetectionImageViewManager.MAX_NUM_OF_FACE_DETECTION_IMAGES, faceFilter);

                        }
                        else // Get Playback Thumbnail
                        {
                            // Plain thumbnails pass 0 for both the face id and the image count.
                            m_sdkContainer.GetPlaybackThumbnail(m_lastGetPlaybackThumbnailCamList, m_lastGetPlaybackThumbnailDateTime, endDateTime,
                                SDKContainer.ThumbnailType.Thumbnail, 0, 0, faceFilter);
                        }
                    }
                    else
                    {
                        // Reached when no recording exists for the requested time: previews are
                        // cleared and the selection form is refreshed instead of requesting.
                        m_playbackLogCtrl.ResetAllPreviewImage();

                        lock (m_lockFrmSelectPlaybackCam)
                        {
                            if (m_frmSelectPlaybackCam != null)
                            {
                                // The form lock taken by the enclosing lock statement is released
                                // while preview images are fetched. The finally block re-enters it
                                // so the lock statement's own exit at block end stays balanced.
                                Monitor.Exit(m_lockFrmSelectPlaybackCam);
                                Image[] previewImage = null;
                                try {
                                    previewImage = m_playbackLogCtrl.GetPreviewImage();
                                }
                                finally
                                {
                                    Monitor.Enter(m_lockFrmSelectPlaybackCam);
                                }
                                m_frmSelectPlaybackCam.SetAllowedCamList(m_playbackLogCtrl.GetCameraMonitorRight());

                                // For ONVIF
                                if (m_isConnectedNXR)
                                {
                                    m_frmSelectPlaybackCam.SetSession(m_currentSelectedSection);
                                    m_frmSelectPlaybackCam.SetCameraInfo(previewImage, m_camNameListInNXR);
                                }
                                else
                                {
                                    if (GetIsConnectedTvt())
                                    {
                                        m_frmSelectPlaybackCam.SetSession(m_currentSelectedSection);
                                    }
                                    else
                                    {
                                        m_frmSelectPlaybackCam.SetSession(0);
                                    }
                                    m_frmSelectPlaybackCam.SetCameraInfo(previewImage, m_camNameListForRemotePlayback);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
                }
            }
        }

        // for Tvt Face Recognition
        private void StartGetFaceImageForRangeMode()
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(m_lockPlaybackThumbnailSearchMode, ref lockTaken);
                m_isWaitingForGetFaceImageForRangeMode = true;
                if (!m_isGettingFaceImageForRangeMode)
                {
                    m_sdkContainer.StopPlaybackThumbnail(SDKContainer.ThumbnailType.Thumbnail);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
                }
            }
        }

        // for Search Mode
        private void StartGetThumbnailForSearchMode()
        {
            // Running retrieval is stopped before the lock is taken, so the stop call never runs
            // while holding it.
            m_sdkContainer.StopPlaybackThumbnail(SDKContainer.ThumbnailType.Thumbnail);
            Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
            try
            {
                bool ischecked = false;
                // With no camera selected, the lowest index that has recordings and viewing rights
                // is chosen and reported to the log control; for example, if camera 0 has no
                // recordings but camera 1 does, index 1 is selected.
                for (int i = 0; i < m_lastGetPlaybackThumbnailSearchModeCamList.Length; i++)
                {
                    if (m_lastGetPlaybackThumbnailSearchModeCamList[i])
                    {
                        ischecked = true;
                        break;
                    }
                }
                if (!ischecked)
                {
                    for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                    {
                        if (GetCamIsContainRecording(i))
                        {
                            m_playbackLogCtrl.SetSelectedTnSearchCamIndex(i);
                            m_lastGetPlaybackThumbnailSearchModeCamList[i] = true;
                            ischecked = true;
                            break;
                        }
                    }
                }

                if (!ischecked)
                {
                    // Returning inside try still runs the finally block, which releases the lock
                    // that is held at this point.
                    return;
                }

                Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
                try
                {
                    m_playbackLogCtrl.DisableLoadingAllPlaybackThumbnail();
                    m_playbackLogCtrl.UpdateExtraPanelGUI();
                    m_playbackLogCtrl.ResetAllPreviewImageForSearching();
                }
                finally
                {
                    Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
                }
                m_isStartedGetThumbnailForSearchMode = true;
                // A request sent earlier is still pending, so only the waiting flag is set and the
                // slot walk is left for later.
                if (m_isSentGetThumbnailForSearchMode)
                {
                    // Wiat Response timeA
                    m_isWaitingForEndedGetThumbnailForSearchMode = true;
                }
                else
                {
                    m_isWaitingForEndedGetThumbnailForSearchMode = false;

                    Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
                    try
                    {
                        m_playbackLogCtrl.SetPlaybackThumbnailForSearchingToLoading();
                    }
                    finally
                    {
                        Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
                    }
                    // Only the first selected camera index drives the walk (note the break below),
                    // though GetThumbnailForSearchMode receives the whole list. For example, if
                    // slots 0 and 1 are cached but slot 2 is not, slots 0 and 1 are filled from
                    // cache, a request goes out for slot 2, and the index stays at 2.
                    m_currentRequestedThumbnailTimeIndex = 0;
                    for (int i = 0; i < m_lastGetPlaybackThumbnailSearchModeCamList.Length; i++)
                    {
                        if (m_lastGetPlaybackThumbnailSearchModeCamList[i])
                        {
                            m_isStartedGetThumbnailForSearchMode = true;
                            bool resultGetPlaybackThumbnail = false;
                            do
                            {
                                resultGetPlaybackThumbnail = GetThumbnailForSearchMode(m_currentRequestedThumbnailTimeIndex, m_lastGetPlaybackThumbnailSearchModeCamList);
                                if (!resultGetPlaybackThumbnail)
                                {
                                    Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
                                    try
                                    {
                                        Image cachedImage = m_playbackLogCtrl.GetCahcedThumbnailImage(i, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex]);
                                        
                                        if (cachedImage == null)
                                        {
                                            // No cached image exists for this slot, so it is set
                                            // with a null image and empty text to clear its
                                            // loading state.
                                            m_playbackLogCtrl.SetPlaybackThumbnailForSearchMode((ushort)i, null, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex], "", m_currentRequestedThumbnailTimeIndex);
                                        }
                                        else
                                        {
                                            m_playbackLogCtrl.SetPlaybackThumbnailForSearchMode((ushort)i, cachedImage, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex], "", m_currentRequestedThumbnailTimeIndex);
                                        }
                                    }
                                    finally
                                    {
                                        Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
                                    }
                                    m_currentRequestedThumbnailTimeIndex++;
                                }
                                else
                                {
                                    m_isSentGetThumbnailForSearchMode = true;
                                }
                            }
                            while (!resultGetPlaybackThumbnail && (m_currentRequestedThumbnailTimeIndex < Global.MAX_NUM_OF_RECORDING_LOG));

                            // Every slot up to MAX_NUM_OF_RECORDING_LOG was handled without
                            // sending a request. The index returns to 0, loading indicators are
                            // turned off and the search is marked as not started.
                            if (!(m_currentRequestedThumbnailTimeIndex < Global.MAX_NUM_OF_RECORDING_LOG))
                            {
                                m_currentRequestedThumbnailTimeIndex = 0;
                                Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
                                try
                                {
                                    m_playbackLogCtrl.DisableLoadingAllPlaybackThumbnail();
                                    m_playbackLogCtrl.UpdateExtraPanelGUI();
                                }
                                finally
                                {
                                    Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
                                }
                                m_isStartedGetThumbnailForSearchMode = false;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
            }
        }
        /// <summary>
        /// Returns true only when it sends a request. The window starts at the slot's time and
        /// lasts GetTheTnSearchDifferentMinUnit minutes. It returns false when no recording exists
        /// at the start time, or when the first selected camera already has a cached image there;
        /// the caller then fills that slot from the cache.
        /// </summary>
        private bool GetThumbnailForSearchMode(int index, bool[] camList)
        {
            DateTime dtStart = m_searchedRecordingLogRange[index];
            DateTime dtEnd = default(DateTime);
            // dtEnd is computed from the slot time before the production-report adjustment below,
            // so that adjustment moves only the start.
            dtEnd = dtStart.AddMinutes(GetTheTnSearchDifferentMinUnit());

            if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER && IsLoadProductionReport && index == 0)
            {
                DateTime dummy = ProductionReportStartTime;
                // Seconds and milliseconds are zeroed, truncating the report start to the whole
                // minute.
                dtStart = new DateTime(dummy.Year, ProductionReportStartTime.Month, ProductionReportStartTime.Day, ProductionReportStartTime.Hour, ProductionReportStartTime.Minute, 0, 0);
            }

            if (GetIsRecordingLogContainCam(dtStart))
            {
                for (int i = 0; i < camList.Length; i++)
                {
                    // Only the first selected camera decides: a cached image means no request
                    // (return false), and no cached image means the loop breaks and a request is
                    // sent for the whole list.
                    if (camList[i])
                    {
                        if (m_playbackLogCtrl.GetCahcedThumbnailImage(i, dtStart) == null)
                        {
                            break;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                AsyncLogWriter.logMessage(this, "GetPlaybackThumbnail,index=" + index + ",startDateTime=" + dtStart.ToString("dd/MM/yyyy HH:mm:ss"));
                m_isSentGetThumbnailForSearchMode = true;
                // Plain thumbnail requests pass an empty face filter and 0 for face id and count.
                m_sdkContainer.GetPlaybackThumbnail(camList, dtStart, dtEnd, SDKContainer.ThumbnailType.Thumbnail, 0, 0, "");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when any recording-log entry has this camera's bit set in camMask and the
        /// camera is permitted, or the rights array is null. For example, camIndex 2 tests bit
        /// value 4, so camMask 0b0101 matches.
        /// </summary>
        private bool GetCamIsContainRecording(int camIndex)
        {
            for (int i = 0; i < m_recordingLog.Length; i++)
            {
                if ((m_recordingLog[i].camMask & (1 << camIndex)) > 0)
                {
                    if (m_playbackLogCtrl.GetCameraMonitorRight() == null)
                    {
                        return true;
                    }
                    else if (m_playbackLogCtrl.GetCameraMonitorRight()[camIndex])
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #region Recording Log Multi Resolution & Get/Set DateTime
        /// <summary>
        /// In ThumbnailSearchMode this always returns true. Otherwise it truncates the time to the
        /// start of the current display mode's bucket and looks for a log entry with exactly that
        /// start and a camMask above zero. For example, in TEN_MINS mode 14:37:25 becomes 14:30:00.
        /// DateTime equality compares ticks only.
        /// </summary>
        private bool GetIsRecordingLogContainCam(DateTime startDateTime)
        {
            if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode)
            {
                return true;
            }
            if (m_logDisplayMode == LogDisplayMode.HOUR)
            {
                for (int i = 0; i < m_recordingLog.Length; i++)
                {
                    // Hour % 1 is always 0, so this simply truncates to the whole hour; 14:37
                    // becomes 14:00.
                    DateTime tempStartTime = new DateTime(startDateTime.Year, startDateTime.Month, startDateTime.Day, startDateTime.Hour - (startDateTime.Hour % 1), 0, 0);
                    if (m_recordingLog[i].startDateTime == tempStartTime && m_recordingLog[i].camMask > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            else if (m_logDisplayMode == LogDisplayMode.TEN_MINS)
            {
                for (int i = 0; i < m_recordingLog.Length; i++)
                {
                    DateTime tempStartTime = new DateTime(startDateTime.Year, startDateTime.Month, startDateTime.Day, startDateTime.Hour
                        , startDateTime.Minute - (startDateTime.Minute % 10), 0);
                    if (m_recordingLog[i].startDateTime == tempStartTime && m_recordingLog[i].camMask > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            else if (m_logDisplayMode == LogDisplayMode.MONTH)
            {
                for (int i = 0; i < m_recordingLog.Length; i++)
                {
                    // Truncates to the first day of the month at midnight, so the 17th at 09:00
                    // matches an entry starting on the 1st at 00:00.
                    DateTime tempStartTime = new DateTime(startDateTime.Year, startDateTime.Month, 1);
                    if (m_recordingLog[i].startDateTime == tempStartTime && m_recordingLog[i].camMask > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            else if (m_logDisplayMode == LogDisplayMode.DAY)
            {
                for (int i = 0; i < m_recordingLog.Length; i++)
                {
                    // Truncates to midnight of the same day.
                    DateTime tempStartTime = new DateTime(startDateTime.Year, startDateTime.Month, startDateTime.Day);
                    if (m_recordingLog[i].startDateTime == tempStartTime && m_recordingLog[i].camMask > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                // Any other display mode needs an exact match with no truncation, down to seconds
                // and ticks.
                for (int i = 0; i < m_recordingLog.Length; i++)
                {
                    if (m_recordingLog[i].startDateTime == startDateTime && m_recordingLog[i].camMask > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion
    }
}
