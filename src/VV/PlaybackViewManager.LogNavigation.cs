/*
 * Handles user actions in the playback view: choosing a start time and cameras, moving or zooming
 * the recording log, and double-clicking a site, memory card, bookmark or sureREC node in the
 * tree. Tree and navigation handlers set m_siteIDGoingToConnect, m_isConnectedNXR and related
 * flags, then call GetRemotePlaybackLog to load a log. The date/time handler builds a camera bit
 * mask, often through a modal FormSelectPlaybackCam, and passes it to
 * m_sdkContainer.StartPlayback. For NXR connections, UpdateSiteName pushes labels before playback
 * starts. While the dialog is set up, it is published in m_frmSelectPlaybackCam under
 * m_lockFrmSelectPlaybackCam, and the field is set back to null on most exits.
 */
namespace VV
{
    using CommonClass;
    using IC;
    using LangTranslationLib;
    using PlaybackCtrl;
    using ProjectGlobal;
    using SiteManagementCtrl;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using GarraRex.Objects;
    using MelveTix;
    using CalroZa;
    using VV.Playback;

    public partial class PlaybackViewManager
    {
        /// <summary>
        /// Pushes the display names for the current playback to the SDK container. Nothing is done
        /// unless an NXR is connected.
        /// </summary>
        private void UpdateSiteName()
        {
            // Any exception from the lookups below ends up in the catch, which logs it and may
            // reset the site name to the NXR name.
            try
            {
                if (m_isConnectedNXR)
                {
                    // Multi-cam mode sets a camera name for each display slot and leaves the site
                    // name alone. Single-cam mode sets only the site name.
                    if (m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                    {
                        // With no NXR name list, multi-cam mode sets nothing and has no fallback.
                        // The NXR-name fallback exists only in the single-cam branch.
                        if (m_camNameListInNXR != null)
                        {
                            // An empty selection sets no names. The list is fetched once for this
                            // test and again for the loop.
                            if (m_playbackLogCtrl.GetSelectedMultiCamList().Count > 0)
                            {
                                List<int> selectedMultiCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                                // For example, with a section size of 16, current section 1 and
                                // selected index 18, slot 2 gets the name at 1*16+2 = 18. The
                                // lookup uses m_currentSelectedSection, not the index's own
                                // section, so index 2 in that case also reads entry 18.
                                for (int i = 0; i < selectedMultiCamList.Count; i++)
                                {
                                    // Multi-cam indexes can span sections. The display slot is the
                                    // index modulo the section size. The name lookup offsets by
                                    // section times section size plus the display slot.
                                    m_sdkContainer.SetCamName(selectedMultiCamList[i] % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR,
                                        m_camNameListInNXR[(m_currentSelectedSection * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR) + (selectedMultiCamList[i] % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR)]);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A negative single-cam index or a null name list skips the site search
                        // and goes to the NXR-name fallback at the outer else.
                        if (m_camNameListInNXR != null && m_actualCamIndexForSingleCamPlayback >= 0)
                        {
                            // The candidate site names come from the site tree. Each one is
                            // compared against the NXR's label for this camera.
                            SiteObj[] siteObjs = m_siteTreeViewManager.GetSiteObjs();
                            if (siteObjs != null)
                            {
                                // Records whether the loop matched a site, so the fallback runs
                                // only when none did.
                                bool siteNameFound = false;
                                for (int i = 0; i < siteObjs.Length; i++)
                                {
                                    // A site matches when the entry at this camera's index reads
                                    // "<index+1>:<site name>". For example, index 2 with site
                                    // "Gate" matches "3:Gate".
                                    if ((((m_actualCamIndexForSingleCamPlayback + 1).ToString() + ":") + siteObjs[i].Name) == m_camNameListInNXR[m_actualCamIndexForSingleCamPlayback])
                                    {
                                        siteNameFound = true;
                                        m_sdkContainer.SetSiteName(siteObjs[i].Name);
                                        // The first matching site in array order wins. Later sites
                                        // with the same label are not checked.
                                        break;
                                    }
                                }
                                // If no site name matches, or there is no site list or camera
                                // index, the NXR's own name is used as the site name.
                                if (!siteNameFound && m_nxrObj != null && m_sdkContainer != null)
                                {
                                    AsyncLogWriter.logMessage(this, ("Set site name to NXR name=" + m_nxrObj.name) + " for sureREC");
                                    m_sdkContainer.SetSiteName(m_nxrObj.name);
                                }
                            }
                            else if (m_nxrObj != null && m_sdkContainer != null)
                            {
                                AsyncLogWriter.logMessage(this, ("Set site name to NXR name=" + m_nxrObj.name) + " for sureREC");
                                m_sdkContainer.SetSiteName(m_nxrObj.name);
                            }
                        }
                        else if (m_nxrObj != null && m_sdkContainer != null)
                        {
                            AsyncLogWriter.logMessage(this, ("Set site name to NXR name=" + m_nxrObj.name) + " for sureREC");
                            m_sdkContainer.SetSiteName(m_nxrObj.name);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is logged first. The reset then runs only while the connection is
                // still marked NXR and both objects exist. Its log text ends in "due to error" to
                // tell it apart from the normal fallback.
                AsyncLogWriter.logCatch(this, exception);
                // If anything throws while a name is being set, the site name falls back to the
                // NXR name so the view never keeps a half-updated label.
                if (((m_isConnectedNXR && (m_nxrObj != null)) && ((m_sdkContainer != null))))
                {
                    AsyncLogWriter.logMessage(this, ("Reset site name to NXR name=" + m_nxrObj.name) + " for sureREC, due to error");
                    m_sdkContainer.SetSiteName(m_nxrObj.name);
                }
            }
        }

        /// <summary>
        /// Forwards with noSelection false, so the camera selection dialog is shown on the non-NXR
        /// multi-cam path, and passes a mask argument of 0.
        /// </summary>
        private void m_playbackLogCtrl_OnPlaybackSelectedDateTimeEvent(DateTime playbackStartDateTime)
        {
            m_playbackLogCtrl_OnPlaybackSelectedDateTimeEvent(playbackStartDateTime, false, 0);
        }

        /// <summary>
        /// Starts playback at the chosen time. It requires both the user and the site playback
        /// rights. NXR connections use section-relative masks. Other connections use absolute
        /// camera bits. When noSelection is true, the dialog is skipped and the current selection
        /// is reused.
        /// </summary>
        private void m_playbackLogCtrl_OnPlaybackSelectedDateTimeEvent(DateTime playbackStartDateTime, bool noSelection, int searchCamMaskIn)
        {
            // Both rights are checked once, up front. If either is missing, only the error box at
            // the end is shown and no control is disabled.
            if (m_isAllowLoginUserToPlayback && m_isAllowSiteToPlayback)
            {
                // Both NXR sub-branches return, so the non-NXR code further down never runs for an
                // NXR connection.
                if (m_isConnectedNXR)
                {
                    if (m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                    {
                        // The controls are disabled before the dialog opens. On cancel, only
                        // m_playbackLogCtrl is enabled again; m_searchPlaybackTimeManager is not
                        // re-enabled in this method.
                        m_playbackLogCtrl.Enabled = false;
                        m_searchPlaybackTimeManager.EnableControl(false);
                        List<int> selectedMultiCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                        // The selection list is stored as returned and reassigned again after the
                        // dialog. The bit mask built next is what actually reaches StartPlayback.
                        m_manualMultiSelectedCamMask = selectedMultiCamList;
                        // Bit n of the mask selects camera n. A mask of 0 means no camera and
                        // blocks playback at the check after the dialog.
                        uint bitMask = 0;
                        bool isCancelled = false;
                        for (int i = 0; i < selectedMultiCamList.Count; i++)
                        {
                            // The pre-dialog mask uses the raw index with no modulo. A shift count
                            // of 32 or more on a uint wraps, so an index of 32 would set bit 0.
                            bitMask = bitMask | (1u << selectedMultiCamList[i]);
                        }
                        try
                        {
                            // The log entry is picked by GetSelectedDateTimeIndex into
                            // m_recordingLog. If that index is out of range, the exception lands
                            // in the outer catch before the dialog opens.
                            if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode)
                            {
                                m_getPlaybackThumbnailInSearchMode = true;
                                // In thumbnail search mode, thumbnails are requested for the start
                                // time of the selected log entry while the dialog is open.
                                m_lastGetPlaybackThumbnailDateTime = m_recordingLog[m_playbackLogCtrl.GetSelectedDateTimeIndex()].startDateTime;
                                StartGetPlaybackThumbnail();
                            }
                            // The dialog is sized by the camera count of the connected unit, and
                            // m_maxNumOfCamAllowedToSelected caps how many may be chosen.
                            int maxNumOfCam = m_maxNumOfCamInTxer;
                            int unitMaxNumOfCam = ProjectGlobal.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
                            if (!m_isConnectedNXR)
                            {
                                unitMaxNumOfCam = m_siteTreeViewManager.GetMaxNumOfCam(m_siteObj.SiteID);
                            }
                            // The fourth argument tells the dialog whether this unit's camera
                            // count equals the global maximum. unitMaxNumOfCam keeps the section constant for
                            // NXR connections.
                            using (FormSelectPlaybackCam cam = new FormSelectPlaybackCam(maxNumOfCam, m_maxNumOfCamAllowedToSelected, m_isConnectedNXR, unitMaxNumOfCam == ProjectGlobal.MAX_NUM_OF_CAM, GetIsConnectedTvt()))
                            {
                                // While the selection dialog is being set up,
                                // m_frmSelectPlaybackCam points at it under
                                // m_lockFrmSelectPlaybackCam, so other threads that take the same
                                // lock can reach the live form. The field is cleared again once
                                // the dialog closes or setup fails.
                                Monitor.Enter(m_lockFrmSelectPlaybackCam);
                                // The inner finally takes the lock back, and this finally releases
                                // it, so each Enter pairs with one Exit whichever way the setup
                                // leaves.
                                try
                                {
                                    // The form is published before the lock is dropped for the
                                    // preview fetch, so code holding the lock can reach it during
                                    // that fetch.
                                    m_frmSelectPlaybackCam = cam;
                                    // The lock is released while the preview images are fetched
                                    // and taken again in the finally block, so the outer finally's
                                    // Monitor.Exit always pairs with a held lock, even if
                                    // GetPreviewImage throws.
                                    Monitor.Exit(m_lockFrmSelectPlaybackCam);
                                    Image[] previewImage;
                                    try
                                    {
                                        previewImage = m_playbackLogCtrl.GetPreviewImage();
                                    }
                                    finally
                                    {
                                        Monitor.Enter(m_lockFrmSelectPlaybackCam);
                                    }
                                    // The dialog limits choices to the cameras allowed by the log
                                    // control's monitor rights.
                                    cam.SetAllowedCamList(m_playbackLogCtrl.GetCameraMonitorRight());
                                    if (m_isConnectedNXR)
                                    {
                                        // For NXR connections, the current section is passed to
                                        // the dialog, so its slots map onto that section's
                                        // cameras.
                                        cam.SetSession(m_currentSelectedSection);
                                        cam.SetCameraInfo(previewImage, m_camNameListInNXR);
                                        // If no camera is preselected and the user may select
                                        // every camera, all are preselected. For example, with 8
                                        // allowed, the mask is 0xFF.
                                        if ((bitMask == 0) && (m_maxNumOfCamAllowedToSelected == m_maxNumOfCamInTxer))
                                        {
                                            bitMask = (uint)CalroZa.EnvironmentManager.GetBitMaskWithAllOne(m_maxNumOfCamAllowedToSelected);
                                        }
                                        // The preselected mask uses the raw pre-dialog indexes and
                                        // is passed to the dialog only on the NXR path of this
                                        // block.
                                        cam.SetSelectedCamMask(bitMask);
                                    }
                                    else
                                    {
                                        if (GetIsConnectedTvt())
                                        {
                                            m_frmSelectPlaybackCam.SetSession(m_currentSelectedSection);
                                        }
                                        else
                                        {
                                            cam.SetSession(0);
                                        }
                                        cam.SetCameraInfo(previewImage, m_camNameListForRemotePlayback);
                                    }
                                }
                                finally
                                {
                                    // The lock is released before ShowDialog, so threads waiting
                                    // on it are not blocked while the modal dialog is open.
                                    Monitor.Exit(m_lockFrmSelectPlaybackCam);
                                }
                                // Cancel sets isCancelled, so playback is not started and the log control
                                // is enabled again.
                                if (cam.ShowDialog() != DialogResult.OK)
                                {
                                    isCancelled = true;
                                    m_playbackLogCtrl.Enabled = true;
                                    lock (this.m_lockFrmSelectPlaybackCam)
                                    {
                                        m_frmSelectPlaybackCam = null;
                                    }
                                }
                                else
                                {
                                    int camIdx;
                                    // The old selection is cleared, then rebuilt from the dialog's
                                    // bool array, where array position n means camera n.
                                    m_playbackLogCtrl.ClearSelectedCamMask();
                                    bool[] selectedCamList = cam.GetSelectedCamList();
                                    m_playbackLogCtrl.BypassRepaint = true;
                                    for (camIdx = 0; camIdx < selectedCamList.Length; camIdx++)
                                    {
                                        if (selectedCamList[camIdx])
                                        {
                                            m_playbackLogCtrl.SetSelectedPreviewCam(camIdx);
                                        }
                                    }
                                    m_playbackLogCtrl.BypassRepaint = true;
                                    // The change notification is raised once, after all cameras
                                    // are set, rather than once per camera.
                                    m_playbackLogCtrl.UpdateSelectedCamChanged();
                                    lock (this.m_lockFrmSelectPlaybackCam)
                                    {
                                        m_frmSelectPlaybackCam = null;
                                    }
                                    // The search-mode thumbnail flag is cleared only on OK. On
                                    // cancel, it keeps the value set before the dialog.
                                    m_getPlaybackThumbnailInSearchMode = false;
                                    // The list is read back from the log control, so the mask
                                    // reflects the selection the control accepted, not the
                                    // dialog's array.
                                    selectedMultiCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                                    m_manualMultiSelectedCamMask = selectedMultiCamList;
                                    bitMask = 0;
                                    for (camIdx = 0; camIdx < selectedMultiCamList.Count; camIdx++)
                                    {
                                        // After the dialog, cam indexes are reduced modulo the NXR
                                        // section size so the mask is relative to the current
                                        // section. For example, with a section size of 16, camera
                                        // 17 becomes bit 1 (mask 0x2).
                                        bitMask = bitMask | (1u << (selectedMultiCamList[camIdx] % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR));
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // isCancelled is left unchanged here, so whatever mask was built
                            // before the exception still goes to the check below.
                            AsyncLogWriter.logCatch(this, exception);
                            lock (this.m_lockFrmSelectPlaybackCam)
                            {
                                m_frmSelectPlaybackCam = null;
                            }
                        }
                        // Playback starts only after OK with at least one camera selected. A zero
                        // mask or a caught exception leaves the controls as they were.
                        if (!isCancelled && (bitMask > 0))
                        {
                            m_playbackLogCtrl.Enabled = false;
                            m_searchPlaybackTimeManager.EnableControl(false);
                            // The site name is refreshed before the playback start is logged and
                            // StartPlayback is called, so the playback view shows the right label.
                            UpdateSiteName();
                            // The operation log for NXR playback records the NXR's name, not a
                            // date.
                            m_ic.LogUserOperation(UserOperation.PlaybackNXRVideo, m_nxrObj.name, string.Empty);
                            m_sdkContainer.StartPlayback(playbackStartDateTime, bitMask, SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                        }
                        // Ends the NXR multi-cam path whether or not playback started.
                        return;
                    }
                    // Single-cam NXR playback skips the dialog. For example, with a section size
                    // of 16, camera index 18 gives bit 18 % 16 = 2, a mask of 0x4.
                    m_playbackLogCtrl.Enabled = false;
                    m_searchPlaybackTimeManager.EnableControl(false);
                    UpdateSiteName();
                    m_ic.LogUserOperation(UserOperation.PlaybackNXRVideo, m_nxrObj.name, string.Empty);
                    // In single-cam NXR mode, only one bit is set: the camera's index within its
                    // section.
                    m_sdkContainer.StartPlayback(playbackStartDateTime, 1u << (m_actualCamIndexForSingleCamPlayback % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                    return;
                }
                // Non-NXR multi-cam playback. Masks here use raw camera indexes with no section
                // modulo.
                if (m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                {
                    List<int> selectedMultiCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                    m_manualMultiSelectedCamMask = selectedMultiCamList;
                    uint bitMask = 0;
                    bool isCancelled = false;
                    for (int i = 0; i < selectedMultiCamList.Count; i++)
                    {
                        bitMask = bitMask | (1u << selectedMultiCamList[i]);
                    }
                    try
                    {
                        int num2;
                        // With noSelection set, the current log-control selection is replayed
                        // without any dialog and then read back into a fresh mask.
                        if (noSelection)
                        {
                            m_playbackLogCtrl.ClearSelectedCamMask();
                            // The bool array covers Global.MAX_NUM_OF_CAMERA cameras and starts
                            // all false. Only cameras whose bit is set become true.
                            bool[] selectedCamList = new bool[Global.MAX_NUM_OF_CAMERA];
                            CalroZa.EnvironmentManager.SetboolArrayToSameValue(selectedCamList, false);
                            for (num2 = 0; num2 < selectedCamList.Length; num2++)
                            {
                                // When noSelection is set, the current mask is turned into a
                                // per-camera bool array, and the preview selection is rebuilt from
                                // it without showing the dialog.
                                if ((bitMask & (1 << num2)) > 0)
                                {
                                    // For example, a mask of 0x5 marks cameras 0 and 2.
                                    selectedCamList[num2] = true;
                                }
                            }
                            m_playbackLogCtrl.BypassRepaint = true;
                            for (num2 = 0; num2 < selectedCamList.Length; num2++)
                            {
                                if (selectedCamList[num2])
                                {
                                    m_playbackLogCtrl.SetSelectedPreviewCam(num2);
                                }
                            }
                            m_playbackLogCtrl.BypassRepaint = true;
                            m_playbackLogCtrl.UpdateSelectedCamChanged();
                            lock (this.m_lockFrmSelectPlaybackCam)
                            {
                                m_frmSelectPlaybackCam = null;
                            }
                            m_getPlaybackThumbnailInSearchMode = false;
                            selectedMultiCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                            m_manualMultiSelectedCamMask = selectedMultiCamList;
                            // The mask is rebuilt from the list the log control now reports, so a
                            // camera the control did not take is dropped from playback.
                            bitMask = 0;
                            for (num2 = 0; num2 < selectedMultiCamList.Count; num2++)
                            {
                                bitMask = bitMask | (1u << selectedMultiCamList[num2]);
                            }
                        }
                        else
                        {
                            // Here the thumbnail time is the requested playback start itself. The
                            // NXR branch uses the selected log entry's start instead.
                            if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode)
                            {
                                m_getPlaybackThumbnailInSearchMode = true;
                                m_lastGetPlaybackThumbnailDateTime = playbackStartDateTime;
                                StartGetPlaybackThumbnail();
                            }
                            // num2 first holds the unit's camera count for the dialog and is
                            // reused later as a loop counter.
                            num2 = m_maxNumOfCamInTxer;
                            int unitMaxNumOfCam = ProjectGlobal.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
                            // This branch only runs without NXR, so unitMaxNumOfCam comes from the
                            // site. The fourth dialog argument is true only when that site's count
                            // equals ProjectGlobal.MAX_NUM_OF_CAM.
                            if (!m_isConnectedNXR)
                            {
                                unitMaxNumOfCam = m_siteTreeViewManager.GetMaxNumOfCam(m_siteObj.SiteID);
                            }
                            using (FormSelectPlaybackCam cam = new FormSelectPlaybackCam(num2, m_maxNumOfCamAllowedToSelected, m_isConnectedNXR, unitMaxNumOfCam == ProjectGlobal.MAX_NUM_OF_CAM, GetIsConnectedTvt()))
                            {
                                Monitor.Enter(m_lockFrmSelectPlaybackCam);
                                try
                                {
                                    m_frmSelectPlaybackCam = cam;
                                    // The lock is released here so the preview fetch runs without
                                    // it. The finally below takes it again, so every exit from
                                    // this try still pairs with the Monitor.Exit further down.
                                    Monitor.Exit(m_lockFrmSelectPlaybackCam);
                                    Image[] previewImage = null;
                                    try
                                    {
                                        // Both face-detection thumbnail modes skip the live
                                        // preview fetch.
                                        if (((m_playbackLogCtrl.GetReqThumbnailMode() != PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode) && (m_playbackLogCtrl.GetReqThumbnailMode() != PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)))
                                        {
                                            previewImage = m_playbackLogCtrl.GetPreviewImage();
                                        }
                                        else
                                        {
                                            // In face detection modes, an empty image array of
                                            // section size is passed instead of live previews.
                                            previewImage = new Image[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
                                        }
                                    }
                                    finally
                                    {
                                        Monitor.Enter(m_lockFrmSelectPlaybackCam);
                                    }
                                    cam.SetAllowedCamList(m_playbackLogCtrl.GetCameraMonitorRight());
                                    if (m_isConnectedNXR)
                                    {
                                        cam.SetSession(m_currentSelectedSection);
                                        cam.SetCameraInfo(previewImage, m_camNameListInNXR);
                                    }
                                    else
                                    {
                                        // TVT connections open the dialog on the current section
                                        // and get no preselected mask.
                                        if (GetIsConnectedTvt())
                                        {
                                            m_frmSelectPlaybackCam.SetSession(m_currentSelectedSection);
                                        }
                                        else
                                        {
                                            // Plain remote units always use session 0.
                                            cam.SetSession(0);
                                            // Only plain remote units get the preselected mask.
                                            // For NXR and TVT connections, the dialog keeps its
                                            // own selection.
                                            if ((bitMask == 0) && (m_maxNumOfCamAllowedToSelected == m_maxNumOfCamInTxer))
                                            {
                                                bitMask = (uint)CalroZa.EnvironmentManager.GetBitMaskWithAllOne(m_maxNumOfCamAllowedToSelected);
                                            }
                                            cam.SetSelectedCamMask(bitMask);
                                        }
                                        cam.SetCameraInfo(previewImage, m_camNameListForRemotePlayback);
                                    }
                                }
                                finally
                                {
                                    Monitor.Exit(m_lockFrmSelectPlaybackCam);
                                }
                                // Cancel re-enables only the log control. isCancelled then blocks
                                // StartPlayback below.
                                if (cam.ShowDialog() != DialogResult.OK)
                                {
                                    isCancelled = true;
                                    m_playbackLogCtrl.Enabled = true;
                                }
                                else
                                {
                                    // OK follows the same rebuild-and-reread sequence as the
                                    // noSelection path, starting from the dialog's bool array.
                                    m_playbackLogCtrl.ClearSelectedCamMask();
                                    bool[] selectedCamList = cam.GetSelectedCamList();
                                    m_playbackLogCtrl.BypassRepaint = true;
                                    for (num2 = 0; num2 < selectedCamList.Length; num2++)
                                    {
                                        if (selectedCamList[num2])
                                        {
                                            m_playbackLogCtrl.SetSelectedPreviewCam(num2);
                                        }
                                    }
                                    m_playbackLogCtrl.BypassRepaint = true;
                                    m_playbackLogCtrl.UpdateSelectedCamChanged();
                                    lock (this.m_lockFrmSelectPlaybackCam)
                                    {
                                        m_frmSelectPlaybackCam = null;
                                    }
                                    m_getPlaybackThumbnailInSearchMode = false;
                                    selectedMultiCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                                    m_manualMultiSelectedCamMask = selectedMultiCamList;
                                    // Raw indexes are used here. For example, camera 17 sets bit
                                    // 17, a mask of 0x20000, with no section reduction.
                                    bitMask = 0;
                                    for (num2 = 0; num2 < selectedMultiCamList.Count; num2++)
                                    {
                                        bitMask = bitMask | (1u << selectedMultiCamList[num2]);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Only logging happens here. isCancelled stays false, so a nonzero mask
                        // built before the exception still starts playback.
                        AsyncLogWriter.logCatch(this, exception);
                    }
                    // Playback needs OK (or the noSelection path) and at least one selected
                    // camera.
                    if (!isCancelled && (bitMask > 0))
                    {
                        m_playbackLogCtrl.Enabled = false;
                        m_searchPlaybackTimeManager.EnableControl(false);
                        // The log entry records the start time as "dd/MM/yyyy HH:mm:ss" along with
                        // the site ID.
                        m_ic.LogUserOperation(UserOperation.PlaybackVideo, playbackStartDateTime.ToString("dd/MM/yyyy HH:mm:ss"), m_siteIDGoingToConnect);
                        m_sdkContainer.StartPlayback(playbackStartDateTime, bitMask, SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                    }
                }
                else if (m_is100FrameModeRecording)
                {
                    // The access-right array is indexed directly by the single-cam index. For
                    // example, with index 3 and access granted, the mask is 1u << 3 = 0x8.
                    bool[] cameraAccessRight = m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect);
                    // In 100-frame mode, playback starts only if the user has access rights to
                    // that one camera. Otherwise nothing happens and no message is shown.
                    if (cameraAccessRight[m_actualCamIndexForSingleCamPlayback])
                    {
                        m_playbackLogCtrl.Enabled = false;
                        m_searchPlaybackTimeManager.EnableControl(false);
                        m_ic.LogUserOperation(UserOperation.PlaybackVideo, playbackStartDateTime.ToString("dd/MM/yyyy HH:mm:ss"), m_siteIDGoingToConnect);
                        m_sdkContainer.StartPlayback(playbackStartDateTime, 1u << m_actualCamIndexForSingleCamPlayback, SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                    }
                }
                else
                {
                    // Controls are disabled and playback starts with a mask built from the site's
                    // camera access rights.
                    m_playbackLogCtrl.Enabled = false;
                    m_searchPlaybackTimeManager.EnableControl(false);
                    // Without multi-cam mode, every camera the user may access is played back.
                    // This path writes no operation log entry.
                    m_sdkContainer.StartPlayback(playbackStartDateTime, ConvertCamAccessRightListToMask(m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect)), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                }
            }
            else
            {
                // Reached when the user or the site lacks playback rights. No playback state is
                // changed.
                MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Zoom events from the log control go straight to the view's own ZoomOut and ZoomIn.
        /// </summary>
        private void m_playbackLogCtrl_OnLogZoomOutEvent()
        {
            ZoomOut();
        }

        private void m_playbackLogCtrl_OnLogZoomInEvent()
        {
            ZoomIn();
        }

        /// <summary>
        /// Jumps to the stored end of the log for the connected unit, placed in the middle of the
        /// view.
        /// </summary>
        private void m_playbackLogCtrl_OnGoToLogEndEvent()
        {
            GetRemotePlaybackLog(m_connectedUnitID, m_logEndDateTime, true);
        }

        /// <summary>
        /// Reloads the connected unit's log around the chosen time. The caller decides whether it
        /// is centred.
        /// </summary>
        private void m_playbackLogCtrl_OnGoToLogDateTimeEvent(DateTime selectedDateTime, bool showInMiddle)
        {
            GetRemotePlaybackLog(m_connectedUnitID, selectedDateTime, showInMiddle);
        }

        /// <summary>
        /// Jumps to the stored start of the log for the connected unit, centred in the view.
        /// </summary>
        private void m_playbackLogCtrl_OnGoToLogStartEvent()
        {
            GetRemotePlaybackLog(m_connectedUnitID, m_logStartDateTime, true);
        }

        /// <summary>
        /// Moves the search time to the chosen point, asks for the playback view, and may request
        /// thumbnails for that time.
        /// </summary>
        private void m_playbackLogCtrl_OnChangeSelectedDateTimeEvent(DateTime newDateTime)
        {
            try
            {
                // Until the recording log is ready, selection changes are ignored entirely,
                // including the view switch.
                if (m_isRecLogReady)
                {
                    m_searchPlaybackTimeManager.SetSearchDateTime(newDateTime);
                    // m_searchStartDateTime is kept in step with the search control, and a
                    // display-mode change later reloads the log around this value.
                    m_searchStartDateTime = newDateTime;
                    // The view switch is raised only if a handler is attached, which avoids a null
                    // delegate call.
                    if (OnSwitchToPlaybackViewRequiredEvent != null)
                    {
                        OnSwitchToPlaybackViewRequiredEvent();
                    }
                    // Thumbnails are refreshed only in the default mode or the single-image face
                    // mode. The face mode narrows the camera list to the face-selected cameras.
                    if ((m_playbackLogCtrl.GetReqThumbnailMode() == default(PlaybackLogCtrl.ReqThumbnailModes)) || (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode))
                    {
                        if (m_isSupportPlaybackThumbnail)
                        {
                            // All cameras in a section are requested by default. The single-image
                            // face mode then replaces this with its own camera list.
                            m_lastGetPlaybackThumbnailCamList = CalroZa.EnvironmentManager.GetAllTrueBoolArray(Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION);
                            if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode)
                            {
                                m_lastGetPlaybackThumbnailCamList = m_playbackLogCtrl.GetFaceDetectionSingleModeSelectedCam();
                            }
                            // The current face filter is captured with each request, so thumbnails
                            // match the filter at the time of this selection.
                            m_lastFaceFilter = m_playbackLogCtrl.GetFaceFilter();
                            if (m_logDisplayMode == LogDisplayMode.DAY)
                            {
                                // In day view, the thumbnail time snaps to the fixed hour on the
                                // chosen day. For example, 14:37 with a fixed hour of 9 gives
                                // 09:00 on the same date.
                                m_lastGetPlaybackThumbnailDateTime = new DateTime(newDateTime.Year, newDateTime.Month, newDateTime.Day, m_playbackLogCtrl.GetFixedSearchDateTime(), 0, 0);
                            }
                            else
                            {
                                m_lastGetPlaybackThumbnailDateTime = newDateTime;
                            }
                            // Starts a thumbnail request with the camera list, filter and time
                            // stored in the fields just set.
                            StartGetPlaybackThumbnail();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures in the search update or thumbnail request are only logged, and the
                // selection change is otherwise dropped.
                AsyncLogWriter.logCatch(this, exception);
            }
        }

        /// <summary>
        /// Chooses what to load from the double-clicked tree node. The node's tree type (sureREC or
        /// not) and its depth decide whether it is a site, memory card, bookmark or camera.
        /// </summary>
        private void playbackViewListTreeView_DoubleClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = m_playbackViewListTreeView.SelectedNode;
            if ((selectedNode != null) && (selectedNode.Tag != null))
            {
                Type tag = selectedNode.Tag.GetType();
                // In the non-sureREC tree, level 2 nodes are sites and level 3 nodes are memory
                // cards or bookmarks. In the sureREC tree, level 1 nodes are recorders and level 2
                // nodes are bookmarks or cameras.
                if (!m_siteTreeViewManager.GetIsSureRECSiteOrGroup(selectedNode.Tag))
                {
                    // Level 2 is a site node. Serials from sureREC, ONVIF, MQ or MP go through an
                    // asynchronous NXR ID lookup. Other sites load their log directly from now.
                    if (selectedNode.Level == 2)
                    {
                        string videoViewID = m_siteTreeViewManager.GetVideoViewID(selectedNode.Tag);
                        // An empty view ID means the node has no loadable site, and the
                        // double-click does nothing.
                        if (!(videoViewID == ""))
                        {
                            m_siteIDGoingToConnect = videoViewID;
                            try
                            {
                                // A failed lookup is swallowed, and the checks below read whatever
                                // m_siteObj then holds.
                                m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(videoViewID);
                            }
                            catch
                            {
                            }
                            // m_siteObj may still hold the previous site if the lookup above
                            // threw, because that exception is swallowed.
                            if (((this.IsRecFromSureRec(m_siteIDGoingToConnect)) || (GarraRex.Helper.IsONVIFSerialNo(m_siteObj.Serial_Num))) || ((GarraRex.Helper.IsMQSerialNo(m_siteObj.Serial_Num)) || (GarraRex.Helper.IsMPSerialNo(m_siteObj.Serial_Num))))
                            {
                                // These sites are marked NXR and flagged as resolving an NXR ID.
                                // No log is requested here; the reply goes to
                                // m_getNXRIDbySiteSerialNoReceivedDel.
                                m_isConnectedNXR = true;
                                m_isGetNXRIDbySiteID = true;
                                string siteSerial = m_siteTreeViewManager.GetSiteObjectBySiteID(videoViewID).Serial_Num;
                                m_ic.GetNXRIDbySiteSerialNo(siteSerial, m_getNXRIDbySiteSerialNoReceivedDel);
                                return;
                            }
                            // Any other site is loaded directly as a non-NXR unit, starting at the
                            // current time and centred.
                            m_isConnectedNXR = false;
                            GetRemotePlaybackLog(m_siteIDGoingToConnect, DateTime.Now, true);
                            return;
                        }
                    }
                    else if (selectedNode.Level == 3)
                    {
                        // Unlike level 2 site nodes, level 3 nodes need both playback rights
                        // before anything is loaded.
                        if (m_isAllowLoginUserToPlayback && m_isAllowSiteToPlayback)
                        {
                            // A memory-card node loads the same way as a plain site: non-NXR, from
                            // now, centred.
                            if (m_siteTreeViewManager.IsSDCardPlayback(selectedNode.Tag))
                            {
                                string videoViewID = m_siteTreeViewManager.GetVideoViewID(selectedNode.Tag);
                                if (!(videoViewID == ""))
                                {
                                    m_siteIDGoingToConnect = videoViewID;
                                    try
                                    {
                                        m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(videoViewID);
                                    }
                                    catch
                                    {
                                    }
                                    m_isConnectedNXR = false;
                                    GetRemotePlaybackLog(m_siteIDGoingToConnect, DateTime.Now, true);
                                    return;
                                }
                            }
                            else
                            {
                                // A level 3 node that is not a memory card is treated as a
                                // bookmark. The log opens at the bookmark's start time for the
                                // bookmark's site.
                                m_isPlaybackByBookmark = true;
                                m_currentSelectedBookmark = m_siteTreeViewManager.GetBookMarkByID(m_siteTreeViewManager.GetBookmarkIndexFromTag(selectedNode.Tag));
                                // A bookmark that cannot be found by its index leaves the method
                                // with no load.
                                if (m_currentSelectedBookmark != null)
                                {
                                    m_siteIDGoingToConnect = m_currentSelectedBookmark.siteID;
                                    m_isConnectedNXR = false;
                                    GetRemotePlaybackLog(m_siteIDGoingToConnect, m_currentSelectedBookmark.startTime, true);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
                else if (m_siteTreeViewManager.GetIsSureRECSiteOrGroup(selectedNode.Tag))
                {
                    // A sureREC level 1 node loads the recorder's log directly as NXR, with no
                    // rights check and no serial lookup.
                    if (selectedNode.Level == 1)
                    {
                        string videoViewID = m_siteTreeViewManager.GetVideoViewID(selectedNode.Tag);
                        if (!(videoViewID == ""))
                        {
                            m_siteIDGoingToConnect = videoViewID;
                            m_isConnectedNXR = true;
                            GetRemotePlaybackLog(m_siteIDGoingToConnect, DateTime.Now, true);
                            return;
                        }
                    }
                    if (selectedNode.Level == 2)
                    {
                        // sureREC bookmarks need both playback rights and load as NXR from the
                        // bookmark's own site and start time.
                        if (m_siteTreeViewManager.IsSureRecBookmark(selectedNode.Tag))
                        {
                            if (m_isAllowLoginUserToPlayback && m_isAllowSiteToPlayback)
                            {
                                m_isPlaybackByBookmark = true;
                                m_currentSelectedBookmark = m_siteTreeViewManager.GetBookMarkByID(m_siteTreeViewManager.GetBookmarkIndexFromTag(selectedNode.Tag));
                                if (m_currentSelectedBookmark != null)
                                {
                                    m_siteIDGoingToConnect = m_currentSelectedBookmark.siteID;
                                    m_isConnectedNXR = true;
                                    GetRemotePlaybackLog(m_siteIDGoingToConnect, m_currentSelectedBookmark.startTime, true);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        else
                        {
                            // Defaults: if the call leaves the ID empty, nothing is loaded and the
                            // section fields keep their old values.
                            int sectionIndex = 0;
                            string sureRecID = "";
                            // A sureREC camera node gives the recorder ID and section. The section
                            // is kept so the log opens on that section.
                            m_siteTreeViewManager.GetSureRecIDAndSectionInCam(selectedNode.Tag, ref sureRecID, ref sectionIndex);
                            if (sureRecID != "")
                            {
                                m_siteIDGoingToConnect = sureRecID;
                                m_isConnectedNXR = true;
                                m_isSpecifiedNXRSection = true;
                                m_specifiedNXRSectionID = sectionIndex;
                                GetRemotePlaybackLog(m_siteIDGoingToConnect, DateTime.Now, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The search control supplies its own site ID, so this may load a unit other than
        /// m_connectedUnitID, always centred.
        /// </summary>
        private void m_searchPlaybackTimeManager_OnRequestRecordingLogEvent(object sender, string siteID, DateTime startDateTime)
        {
            GetRemotePlaybackLog(siteID, startDateTime, true);
        }

        /// <summary>
        /// The int from the log control is cast straight to LogDisplayMode. The control is updated
        /// to match, then the log reloads around m_searchStartDateTime for the connected unit.
        /// </summary>
        private void m_playbackLogCtrl_OnChangeLogDisplayModeEvent(int mode)
        {
            m_logDisplayMode = (LogDisplayMode)mode;
            m_playbackLogCtrl.SetLogDisplayMode(mode);
            GetRemotePlaybackLog(m_connectedUnitID, m_searchStartDateTime, true);
        }

        public int GetMaxNumOfCamInPlaybackSecion()
        {
            // NXR and TVT connections use the NXR section size. All other connections use the
            // standard section size.
            if (m_isConnectedNXR || GetIsConnectedTvt())
            {
                return Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR;
            }
            return Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
        }
    }
}
