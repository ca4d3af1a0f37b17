/*
 * Loads a downloaded recording log into the playback view and then carries out whatever request
 * was waiting on that log. The generated-log handler reads every log entry, gives the log control
 * camera names and access rights for either the NXR path or the site path, centres the timeline on
 * the middle entry, and then dispatches one pending request: bookmark playback, backup or load, or
 * outside playback, load or backup. After that block it re-enables the log control, restarts the
 * keep-alive timer, resumes thumbnail or face-image fetching, and on the first connection may
 * offer to resume footage extraction through a resume form whose choice is handled by the resume
 * callback. The 100-frame-mode reply handler records that mode and moves the shared m_currentState
 * on to RecLogRange before it requests the log range. All coordination runs through fields of the
 * partial class: the state enum, the request flags, the shared form references guarded by their
 * lock objects, and the recording log array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using ProjectGlobal;
using TO = GarraRex.Objects;
using VV.Playback;

namespace VV
{
    public partial class PlaybackViewManager
    {
        /// <summary>
        /// Handles the event raised when the recording log file has been generated. All the log
        /// processing runs only while m_currentState is RecLogFile, so the event does nothing in
        /// any other state except the trailing steps after the try block. Those steps re-enable the
        /// control, restart the keep-alive timer, restart thumbnail fetching and show the
        /// first-connection resume prompt. They run whether or not the state matched, but they are
        /// skipped when a failed log read returns early.
        /// </summary>
        private void m_sdkContainer_OnRecordingLogFileGeneratedEvent(object sender)
        {
            // Any exception inside this block is logged by the catch below and execution carries
            // on with the trailing steps after it, so the log control is still re-enabled and the
            // keep-alive timer restarted.
            try
            {
                MelveTix.AsyncLogWriter.logMessage(this, "m_sdkContainer_OnRecordingLogFileGeneratedEvent");

                if (m_currentState == State.RecLogFile)
                {
                    // The state is reset before any reading, so a second generated event that
                    // arrives while or after this one is processed fails the state check and is
                    // ignored.
                    m_currentState = State.None;

                    // The reader must be opened on m_recordingLogFilePath before ReadRecordingLog
                    // is called. Entries are read sequentially, one per slot, into the existing
                    // m_recordingLog array.
                    m_recordingLogReader.OpenRecordingLog(m_recordingLogFilePath);
                    for (int i = 0; i < m_recordingLog.Length; i++)
                    {
                        // Each call fills the slot passed by ref. The first failed read logs the
                        // reader's last error and stops.
                        if (m_recordingLogReader.ReadRecordingLog(ref m_recordingLog[i]) == false)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Cannot read recording log:" + m_recordingLogReader.GetLastError());
                            // This return leaves the whole method, not just the try block, so the
                            // trailing re-enable, timer restart and thumbnail steps do not run for
                            // this event.
                            return;
                        }
                    }

                    // On the NXR path the names come from the full NXR camera list held in
                    // m_camNameListInNXR, and the slice belonging to the current section is given
                    // to the control.
                    if (m_isConnectedNXR == true)
                    {
                        string[] arrNamePlaybackCamList = new string[GetMaxNumOfCamInPlaybackSecion()];
                        for (int i = 0; i < GetMaxNumOfCamInPlaybackSecion(); i++)
                        {
                            // The slice starts at section × section size. For example, if
                            // GetMaxNumOfCamInPlaybackSecion returned 4 and
                            // m_currentSelectedSection were 2, slots 0..3 would take NXR names
                            // 8..11.
                            arrNamePlaybackCamList[i] = m_camNameListInNXR[m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion() + i];
                        }

                        m_playbackLogCtrl.SetCamName(arrNamePlaybackCamList);
                        // The full NXR list is passed as well as the section slice, so the control
                        // holds names for every section and not only the one displayed.
                        m_playbackLogCtrl.SetNXRCamName(m_camNameListInNXR); // --- for remember previous selected session ---
                        m_playbackLogCtrl.SetMaxNumOfCam(m_maxNumOfCamInTxer);
                    }
                    else
                    {

                        // On the site path the names come from the site tree for the site being
                        // connected. They are kept in m_camNameListForRemotePlayback because the
                        // camera-selection dialog later in this method reads them from there.
                        string[] arrListAllCamName = m_siteTreeViewManager.GetCameraNameList(m_siteIDGoingToConnect);
                        m_camNameListForRemotePlayback = arrListAllCamName;

                        // For a Tvt connection the names are sliced by section, as on the NXR
                        // path. Any other site passes its whole name list unsliced in the else
                        // branch.
                        if (GetIsConnectedTvt() == true)
                        {
                            string[] arrNamePlaybackCamList = new string[GetMaxNumOfCamInPlaybackSecion()];
                            for (int i = 0; i < GetMaxNumOfCamInPlaybackSecion(); i++)
                            {
                                // A blank name gets a default 1-based label, but only when its
                                // absolute index is below the recorder's camera count
                                // m_maxNumOfCamInTxer. Blank slots beyond that count stay blank.
                                // For example, with a section size of 4, section 1 and i = 2, the
                                // index is 6, and a blank name there becomes "CAM 7".
                                if (arrListAllCamName[(m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion()) + i] == "" && (m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion()) + i < m_maxNumOfCamInTxer)
                                {
                                    arrNamePlaybackCamList[i] = @"CAM " + ((m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion()) + i + 1);
                                }
                                else
                                {
                                    arrNamePlaybackCamList[i] = arrListAllCamName[(m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion()) + i];
                                }
                            }

                            m_playbackLogCtrl.SetCamName(arrNamePlaybackCamList);
                            m_playbackLogCtrl.SetMaxNumOfCam(m_maxNumOfCamInTxer);
                            m_playbackLogCtrl.UpdateExtraPanelGUI();

                            // In 100-frame recording mode the same names are also set as the
                            // selected camera names.
                            if (m_is100FrameModeRecording == true)
                            {
                                m_playbackLogCtrl.SetSelectedCamName(arrNamePlaybackCamList);
                            }
                        }
                        else
                        {
                            m_playbackLogCtrl.SetCamName(arrListAllCamName);
                            m_playbackLogCtrl.SetMaxNumOfCam(m_maxNumOfCamInTxer);
                            if (m_is100FrameModeRecording == true)
                            {
                                m_playbackLogCtrl.SetSelectedCamName(arrListAllCamName);
                            }
                        }
                    }

                    // The reader is closed only after all names are set. The log entries
                    // themselves were already copied into m_recordingLog above.
                    m_recordingLogReader.CloseReader();

                    if (m_isConnectedNXR == false) //SiteCtrl
                    {
                        // For a site, a camera is allowed only if both the site grants it and the
                        // account's camMask grants it. Entries already false are left alone, so
                        // camMask is only consulted where the site allows the camera. For example,
                        // site rights [true, true, false] and camMask [true, false, true] give
                        // [true, false, false].
                        bool[] arrTemp = m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect);

                        for (int i = 0; i < arrTemp.Length; i++)
                        {
                            if (arrTemp[i] == true)
                            {
                                if (m_garraRexAccountRight.camMask[i] == false)
                                {
                                    arrTemp[i] = false;
                                };
                            }
                        }


                        m_playbackLogCtrl.SetCameraAccessRight(arrTemp);
                    }
                    else //NXRCtrl
                    {
                        // On the NXR path, any exception during matching is caught below, logged,
                        // and answered with SetNoCameraAccessRight, so the control is never left
                        // without a rights update.
                        try
                        {
                            // Only users outside the admin group go through the serial-number
                            // matching. Admin-group users take the else branch that calls
                            // SetNoCameraAccessRight.
                            if (m_siteTreeViewManager.GetIsAdminGroupUser() == false)
                            {

                                // Builds per-section rights: a camera slot becomes true when its
                                // NXR entry matches any site object, first by serial number and
                                // then by name.
                                bool[] arrTemp = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR];
                                string[] arrCamSerialNumList = new string[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR];

                                for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                                {

                                    // Uses the same section offset as the name slice: section ×
                                    // section size + i, taken from m_camSerialNumListInNXR.
                                    arrCamSerialNumList[i] = m_camSerialNumListInNXR[m_currentSelectedSection * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR + i];

                                    TO.SiteObj[] siteObjs = m_siteTreeViewManager.GetSiteObjs();
                                    bool isFound = false;
                                    for (int j = 0; j < siteObjs.Length; j++)
                                    {
                                        //Search by Serial Num
                                        if (arrCamSerialNumList[i] != null)
                                        {
                                            // The serial number is taken as the text after the
                                            // last "[" with the final character dropped. For
                                            // example, "Lobby [AB12]" has "[" at index 6 and
                                            // length 12, so Substring(7, 12 - 6 - 2) gives "AB12".
                                            int posOfEqualSign = arrCamSerialNumList[i].LastIndexOf("[");
                                            // A string too short for this cut makes Substring
                                            // throw. The empty catch then skips only this site
                                            // object, and the loop goes on to the next one.
                                            try
                                            {
                                                string strGetSerialNum = arrCamSerialNumList[i].Substring(posOfEqualSign + 1,
                                                    arrCamSerialNumList[i].Length - posOfEqualSign - 2);

                                                // An empty extracted serial never counts as a match,
                                                // so site objects with an empty Serial_Num cannot
                                                // match through it.
                                                if (strGetSerialNum != "" && siteObjs[j].Serial_Num == strGetSerialNum)
                                                {
                                                    arrTemp[i] = true;
                                                    isFound = true;
                                                    // The first matching site object settles this
                                                    // camera, so later site objects are not compared.
                                                    break;
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }

                                    //Change to search for old nxr
                                    if (!isFound)
                                    {
                                        for (int j = 0; j < siteObjs.Length; j++)
                                        {
                                            if (arrCamSerialNumList[i] != null)
                                            {
                                                // The text after the last ":" is compared with the
                                                // site object's Name. For example, "Cam:Gate" has
                                                // ":" at index 3 and length 8, so Substring(4, 8 - 3
                                                // - 1) gives "Gate". With no ":" present,
                                                // LastIndexOf returns -1 and the whole string is
                                                // compared.
                                                int posOfEqualSign = arrCamSerialNumList[i].LastIndexOf(":");
                                                try
                                                {
                                                    string strGetSerialNum = arrCamSerialNumList[i].Substring(posOfEqualSign + 1,
                                                        arrCamSerialNumList[i].Length - posOfEqualSign - 1);

                                                    if (strGetSerialNum != "" && siteObjs[j].Name == strGetSerialNum)
                                                    {
                                                        arrTemp[i] = true;
                                                        isFound = true;
                                                        break;
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                }

                                // The section rights are given to the control before the whole-NXR
                                // rights for search are computed below.
                                m_playbackLogCtrl.SetCameraAccessRight(arrTemp);

                                // Repeats the same two-pass matching over every camera of the NXR
                                // rather than one section. The result feeds
                                // SetCameraAccessRightForSearchInNXR.
                                bool[] arrTempForSearch = new bool[Global.MAX_NUM_OF_CAM_IN_A_NXR];
                                string[] arrCamSerialNumListForSearch = new string[Global.MAX_NUM_OF_CAM_IN_A_NXR];

                                for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_A_NXR; i++)
                                {

                                    // No section offset is applied here: slot i maps directly to
                                    // NXR camera i.
                                    arrCamSerialNumListForSearch[i] = m_camSerialNumListInNXR[i];

                                    TO.SiteObj[] siteObjs = m_siteTreeViewManager.GetSiteObjs();
                                    bool isFound = false;
                                    for (int j = 0; j < siteObjs.Length; j++)
                                    {
                                        //Search by Serial Num
                                        if (arrCamSerialNumListForSearch[i] != null)
                                        {
                                            // Same "[...]" serial extraction as the section pass,
                                            // with the same effect of a thrown Substring: that
                                            // site object is skipped.
                                            int posOfEqualSign = arrCamSerialNumListForSearch[i].LastIndexOf("[");
                                            try
                                            {
                                                string strGetSerialNum = arrCamSerialNumListForSearch[i].Substring(posOfEqualSign + 1,
                                                    arrCamSerialNumListForSearch[i].Length - posOfEqualSign - 2);

                                                if (strGetSerialNum != "" && siteObjs[j].Serial_Num == strGetSerialNum)
                                                {
                                                    arrTempForSearch[i] = true;
                                                    isFound = true;
                                                    break;
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }

                                    //Change to search for old nxr
                                    if (!isFound)
                                    {
                                        for (int j = 0; j < siteObjs.Length; j++)
                                        {
                                            if (arrCamSerialNumListForSearch[i] != null)
                                            {
                                                // Same ":" name fallback as the section pass, used
                                                // only when no serial matched.
                                                int posOfEqualSign = arrCamSerialNumListForSearch[i].LastIndexOf(":");
                                                try
                                                {
                                                    string strGetSerialNum = arrCamSerialNumListForSearch[i].Substring(posOfEqualSign + 1,
                                                        arrCamSerialNumListForSearch[i].Length - posOfEqualSign - 1);

                                                    if (strGetSerialNum != "" && siteObjs[j].Name == strGetSerialNum)
                                                    {
                                                        arrTempForSearch[i] = true;
                                                        isFound = true;
                                                        break;
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }

                                }
                                m_playbackLogCtrl.SetCameraAccessRightForSearchInNXR(arrTempForSearch);
                            }
                            else
                            {
                                m_playbackLogCtrl.SetNoCameraAccessRight();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure anywhere in the NXR matching is logged, and the control is
                            // given SetNoCameraAccessRight instead of partial results.
                            MelveTix.AsyncLogWriter.logCatch(this, ex);
                            m_playbackLogCtrl.SetNoCameraAccessRight();
                        }
                    }

                    // Marks the log as loaded once names and rights are in place and before the
                    // timeline and the pending requests are handled.
                    m_isRecLogReady = true;

                    m_playbackInfoCtrl.Visible = false;

                    // The initial selection is the middle log entry. For example, if
                    // MAX_NUM_OF_RECORDING_LOG were 10, entry 5 would be selected. Its start time
                    // is given to the log control, the search time manager and
                    // m_searchStartDateTime, so all three begin at the same time.
                    m_playbackLogCtrl.SetSelectedDateTimeIndex(Global.MAX_NUM_OF_RECORDING_LOG / 2);
                    m_playbackLogCtrl.SetSearchDateTime(m_recordingLog[Global.MAX_NUM_OF_RECORDING_LOG / 2].startDateTime);
                    m_searchPlaybackTimeManager.SetSearchDateTime(m_recordingLog[Global.MAX_NUM_OF_RECORDING_LOG / 2].startDateTime);
                    m_searchStartDateTime = m_recordingLog[Global.MAX_NUM_OF_RECORDING_LOG / 2].startDateTime;

                    // Bookmarks are loaded for the site currently being connected, identified by
                    // m_siteIDGoingToConnect.
                    m_playbackLogCtrl.SetBookmark(m_siteTreeViewManager.GetBookMarkBySiteID(m_siteIDGoingToConnect));

                    // m_searchedRecordingLogRange takes one start time per log entry. Indexing it
                    // with m_recordingLog.Length requires it to be at least as long as the log
                    // array. UpdateSearchRecordingLogRange then works from these times.
                    m_playbackLogCtrl.UpdateRecordingLog(m_recordingLog);
                    for (int i = 0; i < m_recordingLog.Length; i++)
                    {
                        m_searchedRecordingLogRange[i] = m_recordingLog[i].startDateTime;
                    }
                    UpdateSearchRecordingLogRange();

                    // Pending-request dispatch. Bookmark requests are checked first, then outside
                    // playback, outside load and outside backup, and only one branch of this chain
                    // runs per event.
                    if (m_isPlaybackByBookmark == true ||
                       m_isBackupByBookmark == true ||
                       m_isLoadLogByBookmark == true)
                    {
                        // Integer division gives the NXR section that holds the bookmarked camera.
                        // For example, with a section size of 16, camID 19 lies in section 1.
                        int iLocalIndex = System.Convert.ToInt32(m_currentSelectedBookmark.camID / Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR);

                        // When the bookmarked camera lies in another NXR section, only the section
                        // is switched here, and the bookmark flags stay set.
                        if (m_isConnectedNXR
                            && m_currentSelectedSection != iLocalIndex)
                        {
                            m_playbackLogCtrl.ChangeNXRCamIndex(m_currentSelectedBookmark.camID);
                        }
                        else
                        {
                            // The bookmark's camera index is applied to the control before the
                            // flag-specific action runs.
                            m_playbackLogCtrl.ChangeNXRCamIndex(m_currentSelectedBookmark.camID);

                            if (m_isPlaybackByBookmark == true)
                            {
                                // The flag is cleared before playback starts, so this bookmark
                                // playback request is served once.
                                m_isPlaybackByBookmark = false;

                                if (m_isConnectedNXR == true)
                                {
                                    m_playbackLogCtrl.Enabled = false;
                                    m_searchPlaybackTimeManager.EnableControl(false);

                                    UpdateSiteName();

                                    m_ic.LogUserOperation(TO.UserOperation.PlaybackNXRVideo, m_nxrObj.name, string.Empty);
                                    // The playback mask has one bit for the camera's position
                                    // within its section. For example, camID 19 with a section
                                    // size of 16 gives bit 3, which is mask 8.
                                    m_sdkContainer.StartPlayback(m_currentSelectedBookmark.startTime, (uint)(1 << (m_currentSelectedBookmark.camID % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR)), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);

                                }
                                else
                                {
                                    // Multi-camera mode needs at least one selected camera. If
                                    // none is selected, the loop below prompts with a selection
                                    // dialog until a selection exists, the user cancels, or an
                                    // error occurs.
                                    if (m_playbackLogCtrl.GetIsMultiCamModeEnabled() == true)
                                    {
                                        int iCamMask = 0;
                                        bool isCamMaskSelected = false;

                                        // Each pass rebuilds the mask from the control's current
                                        // multi-camera list and records that list in
                                        // m_manualMultiSelectedCamMask. A non-empty mask ends the
                                        // loop with isCamMaskSelected set. Otherwise the dialog is
                                        // shown. After OK the loop continues and re-reads the
                                        // selection; cancel or an exception breaks out with
                                        // isCamMaskSelected still false.
                                        while (true)
                                        {
                                            List<int> tempSelectedCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                                            m_manualMultiSelectedCamMask = tempSelectedCamList;
                                            iCamMask = 0;

                                            for (int i = 0; i < tempSelectedCamList.Count; i++)
                                            {
                                                // Camera indices become bits. For example, a
                                                // selection {0, 2} gives 1 | 4 = 5.
                                                iCamMask |= (1 << tempSelectedCamList[i]);
                                            }
                                            if (iCamMask != 0)
                                            {
                                                isCamMaskSelected = true;
                                                break;
                                            }

                                            try
                                            {
                                                // In thumbnail search mode, thumbnail fetching for
                                                // the currently selected log entry starts before the
                                                // dialog opens, and the
                                                // m_getPlaybackThumbnailInSearchMode flag is cleared
                                                // once the dialog finishes.
                                                if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode)
                                                {
                                                    m_getPlaybackThumbnailInSearchMode = true;
                                                    m_lastGetPlaybackThumbnailDateTime = m_recordingLog[m_playbackLogCtrl.GetSelectedDateTimeIndex()].startDateTime;
                                                    StartGetPlaybackThumbnail();
                                                }

                                                int iTotalCamInTvt = m_maxNumOfCamInTxer;
                                                int iTotalCamInNXR = Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR;
                                                // For a site the camera total comes from the site
                                                // tree for m_siteObj. The dialog argument is whether
                                                // that total equals the project-wide MAX_NUM_OF_CAM.
                                                if (!m_isConnectedNXR)
                                                {
                                                    iTotalCamInNXR = m_siteTreeViewManager.GetMaxNumOfCam(m_siteObj.SiteID);
                                                }


                                                // The dialog is disposed by the using block. While
                                                // it is open it is published in
                                                // m_frmSelectPlaybackCam under
                                                // m_lockFrmSelectPlaybackCam, so code holding that
                                                // lock can reach it.
                                                using (VV.Playback.FormSelectPlaybackCam frmSelectPlaybackCam = new VV.Playback.FormSelectPlaybackCam(
                                                    iTotalCamInTvt, m_maxNumOfCamAllowedToSelected, m_isConnectedNXR, iTotalCamInNXR == ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM, GetIsConnectedTvt()))
                                                {
                                                    lock (m_lockFrmSelectPlaybackCam)
                                                    {
                                                        m_frmSelectPlaybackCam = frmSelectPlaybackCam;
                                                    }

                                                    // Preview images are fetched before the lock is
                                                    // taken. Monitor.Enter here and Monitor.Exit in the
                                                    // finally below bracket the dialog setup under
                                                    // m_lockFrmSelectPlaybackCam.
                                                    Image[] arrImage = null;
                                                    try
                                                    {
                                                        arrImage = m_playbackLogCtrl.GetPreviewImage();
                                                    }
                                                    finally
                                                    {
                                                        System.Threading.Monitor.Enter(m_lockFrmSelectPlaybackCam);
                                                    }

                                                    try
                                                    {
                                                        // The dialog gets the allowed cameras and, for each
                                                        // path, a session and a name list. NXR uses
                                                        // m_currentSelectedSection and the NXR names. A Tvt
                                                        // site uses its section, any other site uses session
                                                        // 0, and both of those use the remote playback names
                                                        // stored earlier.
                                                        frmSelectPlaybackCam.SetAllowedCamList(m_playbackLogCtrl.GetCameraMonitorRight());
                                                        if (m_isConnectedNXR == true)
                                                        {
                                                            frmSelectPlaybackCam.SetSession(m_currentSelectedSection);
                                                            frmSelectPlaybackCam.SetCameraInfo(arrImage, m_camNameListInNXR);
                                                        }
                                                        else
                                                        {
                                                            if (GetIsConnectedTvt() == true)
                                                            {
                                                                m_frmSelectPlaybackCam.SetSession(m_currentSelectedSection);
                                                            }
                                                            else
                                                            {
                                                                m_frmSelectPlaybackCam.SetSession(0);
                                                            }


                                                            frmSelectPlaybackCam.SetCameraInfo(arrImage, m_camNameListForRemotePlayback);
                                                        }
                                                    }
                                                    finally
                                                    {
                                                        System.Threading.Monitor.Exit(m_lockFrmSelectPlaybackCam);
                                                    }

                                                    // The dialog is modal. OK applies the chosen cameras
                                                    // and continues the loop so the mask is rebuilt from
                                                    // the new selection. Cancel re-enables the log
                                                    // control and falls through to the break below.
                                                    if (frmSelectPlaybackCam.ShowDialog() == DialogResult.OK)
                                                    {
                                                        // Repainting is suppressed while each chosen camera
                                                        // is marked, and a single UpdateSelectedCamChanged
                                                        // call follows once all are set.
                                                        m_playbackLogCtrl.BypassRepaint = true;
                                                        bool[] arrBoolSelectedCamList = frmSelectPlaybackCam.GetSelectedCamList();
                                                        for (int i = 0; i < arrBoolSelectedCamList.Length; i++)
                                                        {
                                                            if (arrBoolSelectedCamList[i] == true)
                                                            {
                                                                m_playbackLogCtrl.SetSelectedPreviewCam(i);
                                                            }
                                                        }
                                                        m_playbackLogCtrl.BypassRepaint = false;
                                                        m_playbackLogCtrl.UpdateSelectedCamChanged();

                                                        lock (m_lockFrmSelectPlaybackCam)
                                                        {
                                                            m_frmSelectPlaybackCam = null;
                                                        }

                                                        m_getPlaybackThumbnailInSearchMode = false;
                                                        // The shared form reference and the thumbnail flag
                                                        // are cleared before continuing. If the new
                                                        // selection is still empty, the next pass shows the
                                                        // dialog again.
                                                        continue;

                                                    }
                                                    else
                                                    {
                                                        m_playbackLogCtrl.Enabled = true;
                                                    }
                                                }

                                                // Reached after cancel. The shared reference is
                                                // cleared under the lock, the thumbnail flag is
                                                // reset, and the loop ends without a mask.
                                                lock (m_lockFrmSelectPlaybackCam)
                                                {
                                                    m_frmSelectPlaybackCam = null;
                                                }

                                                m_getPlaybackThumbnailInSearchMode = false;
                                                break;
                                            }
                                            catch (Exception ex)
                                            {
                                                MelveTix.AsyncLogWriter.logCatch(this, ex);
                                                // An exception from the dialog steps is logged and
                                                // ends the loop, so no playback starts.
                                                break;
                                            }
                                        }

                                        // Playback starts only when the loop ended with a
                                        // non-empty mask. After a cancel or an error nothing
                                        // plays, and the control is re-enabled after the try
                                        // block.
                                        if (isCamMaskSelected == true)
                                        {
                                            m_playbackLogCtrl.Enabled = false;
                                            m_searchPlaybackTimeManager.EnableControl(false);

                                            m_ic.LogUserOperation(TO.UserOperation.PlaybackVideo, m_currentSelectedBookmark.startTime.ToString(Global.SDK_DATE_TIME_FORMAT), m_siteIDGoingToConnect);
                                            m_sdkContainer.StartPlayback(m_currentSelectedBookmark.startTime, (uint)iCamMask, SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                                        }

                                    }
                                    else
                                    {
                                        // Single-camera site playback: controls are disabled
                                        // before StartPlayback is called.
                                        m_playbackLogCtrl.Enabled = false;
                                        m_searchPlaybackTimeManager.EnableControl(false);
                                        if (m_is100FrameModeRecording == true)
                                        {
                                            // In 100-frame mode only the camera in
                                            // m_actualCamIndexForSingleCamPlayback is played, and
                                            // only if the site grants it. Otherwise no playback
                                            // starts here, and the control stays disabled until it
                                            // is re-enabled after the try block.
                                            bool[] arrCamAccessRight = m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect);
                                            if (arrCamAccessRight[m_actualCamIndexForSingleCamPlayback] == true)
                                            {
                                                m_ic.LogUserOperation(TO.UserOperation.PlaybackVideo, m_currentSelectedBookmark.startTime.ToString(Global.SDK_DATE_TIME_FORMAT), m_siteIDGoingToConnect);
                                                m_sdkContainer.StartPlayback(m_currentSelectedBookmark.startTime, (uint)(1 << m_actualCamIndexForSingleCamPlayback), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                                            }
                                        }
                                        else
                                        {
                                            m_ic.LogUserOperation(TO.UserOperation.PlaybackVideo, m_currentSelectedBookmark.startTime.ToString(Global.SDK_DATE_TIME_FORMAT), m_siteIDGoingToConnect);
                                            // Otherwise every camera the site grants goes into the
                                            // mask through ConvertCamAccessRightListToMask.
                                            m_sdkContainer.StartPlayback(m_currentSelectedBookmark.startTime, ConvertCamAccessRightListToMask(m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect)), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                                        }
                                    }
                                }
                            }
                            else if (m_isBackupByBookmark == true)
                            {
                                // Bookmark backup: the state is reset and the flag cleared before
                                // the footage extraction form is shown with true.
                                m_currentState = State.None;

                                m_isBackupByBookmark = false;
                                ShowFootageExtractionWithResumeForm(true);
                            }
                            else if (m_isLoadLogByBookmark == true)
                            {
                                // Load-by-bookmark only needed the log itself, which is already
                                // displayed, so the flag is just cleared.
                                m_isLoadLogByBookmark = false;
                            }
                        }
                    }
                    else if (m_isPlaybackByOutside == true)
                    {
                        // Outside playback uses the multi-camera path when multi-camera mode is on
                        // or a manual selection from an earlier run exists.
                        if (m_playbackLogCtrl.GetIsMultiCamModeEnabled() == true || m_manualMultiSelectedCamMask.Count > 0)
                        {
                            UpdateSelectedCamIfManaulMultiSelectedCamIsSelected();

                            m_isPlaybackByOutside = false;
                            List<int> tempSelectedCamList;
                            // A non-empty manual selection takes priority over the control's
                            // current multi-camera list.
                            if (m_manualMultiSelectedCamMask.Count == 0)
                            {
                                tempSelectedCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                            }
                            else
                            {
                                tempSelectedCamList = m_manualMultiSelectedCamMask;
                            }
                            int iCamMask = 0;
                            // The control's selection is cleared and each camera is re-marked as
                            // preview while the mask is built, so the displayed selection matches
                            // the mask.
                            m_playbackLogCtrl.ClearSelectedCamMask();
                            for (int i = 0; i < tempSelectedCamList.Count; i++)
                            {
                                iCamMask |= (1 << tempSelectedCamList[i]);
                                m_playbackLogCtrl.SetSelectedPreviewCam(tempSelectedCamList[i]);
                            }

                            // Both branches disable the controls, log the operation, block this
                            // thread for one second with Thread.Sleep, and then call the date-time
                            // playback handler. They differ only in the second argument: false
                            // when the mask is empty, true otherwise.
                            if (iCamMask == 0)
                            {
                                m_playbackLogCtrl.Enabled = false;
                                m_searchPlaybackTimeManager.EnableControl(false);
                                m_ic.LogUserOperation(TO.UserOperation.PlaybackVideo, m_searchDateTimeByOutside.ToString(Global.SDK_DATE_TIME_FORMAT), m_siteIDGoingToConnect);
                                Thread.Sleep(1000);
                                m_playbackLogCtrl_OnPlaybackSelectedDateTimeEvent(m_searchDateTimeByOutside, false, iCamMask);
                            }
                            else
                            {
                                m_playbackLogCtrl.Enabled = false;
                                m_searchPlaybackTimeManager.EnableControl(false);
                                m_ic.LogUserOperation(TO.UserOperation.PlaybackVideo, m_searchDateTimeByOutside.ToString(Global.SDK_DATE_TIME_FORMAT), m_siteIDGoingToConnect);
                                Thread.Sleep(1000);
                                m_playbackLogCtrl_OnPlaybackSelectedDateTimeEvent(m_searchDateTimeByOutside, true, iCamMask);
                            }
                        }
                        else
                        {
                            // Site path for outside playback without multi-camera mode. The flag
                            // is cleared first, so the request runs once.
                            if (m_isConnectedNXR == false) // SiteCtrl
                            {
                                m_isPlaybackByOutside = false;

                                if (m_is100FrameModeRecording == false)
                                {
                                    m_playbackLogCtrl.Enabled = false;
                                    m_searchPlaybackTimeManager.EnableControl(false);

                                    // With m_isPlaybackToExactSecond set, PLAYBACK_MODE_2_SECOND
                                    // is used; otherwise playback uses the nearest record.
                                    if (m_isPlaybackToExactSecond == true)
                                    {
                                        m_ic.LogUserOperation(TO.UserOperation.PlaybackVideo, m_searchDateTimeByOutside.ToString(Global.SDK_DATE_TIME_FORMAT), m_siteIDGoingToConnect);
                                        m_sdkContainer.StartPlayback(m_searchDateTimeByOutside, ConvertCamAccessRightListToMask(m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect)), SDKContainer.PlaybackModes.PLAYBACK_MODE_2_SECOND); // PlaybackModes.PLAYBACK_MODE_2_SECOND for FF to that exact timing
                                    }
                                    else
                                    {
                                        m_ic.LogUserOperation(TO.UserOperation.PlaybackVideo, m_searchDateTimeByOutside.ToString(Global.SDK_DATE_TIME_FORMAT), m_siteIDGoingToConnect);
                                        m_sdkContainer.StartPlayback(m_searchDateTimeByOutside, ConvertCamAccessRightListToMask(m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect)), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                                    }
                                }
                                else
                                {
                                    // In 100-frame mode the first selected position picks the
                                    // single camera. If no position is selected, the previous
                                    // m_actualCamIndexForSingleCamPlayback is kept.
                                    for (int i = 0; i < m_posCamIsSelected.Length; i++)
                                    {
                                        if (m_posCamIsSelected[i] == true)
                                        {
                                            m_actualCamIndexForSingleCamPlayback = i;
                                            break;
                                        }
                                    }

                                    // Playback starts only if the site grants that camera.
                                    // Otherwise the controls are left as they are and nothing
                                    // plays.
                                    bool[] arrCamAccessRight = m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect);
                                    if (arrCamAccessRight[m_actualCamIndexForSingleCamPlayback] == true)
                                    {
                                        m_playbackLogCtrl.Enabled = false;
                                        m_searchPlaybackTimeManager.EnableControl(false);

                                        if (m_isPlaybackToExactSecond == true)
                                        {
                                            m_ic.LogUserOperation(TO.UserOperation.PlaybackVideo, m_searchDateTimeByOutside.ToString(Global.SDK_DATE_TIME_FORMAT), m_siteIDGoingToConnect);
                                            m_sdkContainer.StartPlayback(m_searchDateTimeByOutside, (uint)(1 << m_actualCamIndexForSingleCamPlayback), SDKContainer.PlaybackModes.PLAYBACK_MODE_2_SECOND); // PlaybackModes.PLAYBACK_MODE_2_SECOND for FF to that exact timing
                                        }
                                        else
                                        {
                                            m_ic.LogUserOperation(TO.UserOperation.PlaybackVideo, m_searchDateTimeByOutside.ToString(Global.SDK_DATE_TIME_FORMAT), m_siteIDGoingToConnect);
                                            m_sdkContainer.StartPlayback(m_searchDateTimeByOutside, (uint)(1 << m_actualCamIndexForSingleCamPlayback), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                                        }
                                    }
                                }
                            }
                            else //NXRCtrl
                            {
                                // Integer division gives the NXR section of the requested camera,
                                // the same way the bookmark path does.
                                int iActualCamIndex = System.Convert.ToInt32(m_actualCamIndexForSingleCamPlayback / Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR);
                                if (m_isConnectedNXR
                                    && m_currentSelectedSection != iActualCamIndex)
                                {
                                    // A camera in another section only switches the section here,
                                    // and m_isPlaybackByOutside stays set.
                                    m_playbackLogCtrl.ChangeNXRCamIndex(m_actualCamIndexForSingleCamPlayback);
                                }
                                else
                                {
                                    m_isPlaybackByOutside = false;
                                    m_playbackLogCtrl.Enabled = false;

                                    m_playbackLogCtrl.ChangeNXRCamIndex(m_actualCamIndexForSingleCamPlayback);
                                    m_searchPlaybackTimeManager.EnableControl(false);
                                    UpdateSiteName();

                                    // On the NXR path the exact-second flag is cleared once it has
                                    // been used, so it applies to this playback only.
                                    if (m_isPlaybackToExactSecond == true)
                                    {
                                        m_isPlaybackToExactSecond = false;
                                        m_ic.LogUserOperation(TO.UserOperation.PlaybackNXRVideo, m_nxrObj.name, string.Empty);
                                        // The mask bit is the camera's position within its
                                        // section. For example, index 19 with a section size of 16
                                        // gives 1 << 3.
                                        m_sdkContainer.StartPlayback(m_searchDateTimeByOutside, (uint)(1 << (m_actualCamIndexForSingleCamPlayback % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR)), SDKContainer.PlaybackModes.PLAYBACK_MODE_2_SECOND); // PlaybackModes.PLAYBACK_MODE_2_SECOND for FF to that exact timing
                                    }
                                    else
                                    {
                                        m_ic.LogUserOperation(TO.UserOperation.PlaybackNXRVideo, m_nxrObj.name, string.Empty);
                                        m_sdkContainer.StartPlayback(m_searchDateTimeByOutside, (uint)(1 << (m_actualCamIndexForSingleCamPlayback % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR)), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                                    }
                                }
                            }
                        }
                    }
                    else if (m_isLoadLogByOutside == true)
                    {
                        // An outside load request needed only the log, which is already displayed,
                        // so the flag is just cleared.
                        m_isLoadLogByOutside = false;
                    }
                    else if (m_isBackupByOutside == true)
                    {
                        // The flag is cleared before BackupVideo runs, so the backup is requested
                        // once per log load.
                        m_isBackupByOutside = false;
                        BackupVideo();
                    }
                    // A specified camera index is applied after the dispatch above. A pending
                    // search-option request uses that specified index; otherwise the else branch
                    // uses m_selectSearchCamIndex.
                    if (m_isSpecifiedNXRCamIndex == true)
                    {
                        m_isSpecifiedNXRCamIndex = false;
                        //NXRView
                        if (m_isConnectedNXR != false || m_is100FrameModeRecording == true)
                        {
                            m_playbackLogCtrl.ChangeNXRCamIndex(m_specifiedNXRCamIndex);
                        }
                        //SiteView
                        if (m_isSelectSearchOption == true)
                        {
                            m_isSelectSearchOption = false;
                            m_playbackLogCtrl.SelectSearchOption(true, m_specifiedNXRCamIndex);
                        }
                    }
                    else if (m_isSelectSearchOption == true)
                    {
                        m_isSelectSearchOption = false;
                        m_playbackLogCtrl.SelectSearchOption(true, m_selectSearchCamIndex);
                    }

                    // The search time manager and the view tree are re-enabled at the end of log
                    // processing, including after branches above that disabled the time manager
                    // before starting playback.
                    m_searchPlaybackTimeManager.EnableControl(true);
                    m_playbackViewListTreeView.Enabled = true;

                    // The specified section is applied only when requested, but its flag is
                    // cleared in every case.
                    if (m_isSpecifiedNXRSection == true)
                    {
                        //NXRView
                        m_playbackLogCtrl.SetCurrentSelectedNXRSection(m_specifiedNXRSectionID);
                    }
                    m_isSpecifiedNXRSection = false;

                    // Callers waiting on the log are notified last, after the timeline, rights and
                    // pending requests have all been handled.
                    if (m_evtRecLogReady != null)
                    {
                        //tell waiting readers that the recording log is ready
                        m_evtRecLogReady.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from anywhere in log processing are logged here. The re-enable and
                // restart steps below still run.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }

            // The control is re-enabled here even when a playback branch disabled it. The
            // keep-alive timer is stopped and started, which restarts its countdown from this
            // moment.
            m_playbackLogCtrl.Enabled = true;
            m_keepAliveTimer.Stop();
            m_keepAliveTimer.Start();

            // Background image fetching resumes according to the control's request mode:
            // thumbnails in search mode, or face images in range mode.
            if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode)
            {
                StartGetThumbnailForSearchMode();
            }
            else if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
            {
                StartGetFaceImageForRangeMode();
            }


            // Runs only on the first generated log after connecting. m_isFirstConnected is cleared
            // at the end, so it does not run again until that flag is set true again.
            if (m_isFirstConnected == true)
            {
                // The resume prompt needs both the logged-in user and the site to be allowed to
                // back up.
                if (m_isAllowLoginUserToBackup == true && m_isAllowSiteToBackup == true)
                {
                    ShowFootageExtractionWithResumeForm(false);

                    if (GetIsConnectedTvt() == true)
                    {
                        bool isAnyIncompletedFootageExtractionSchedule = false;

                        // A temporary Tvt extraction form is created only to check for unfinished
                        // schedules in the data repository. The using block disposes it before any
                        // resume form appears.
                        using (FootageExtractionCtrl.FootageExtractionForTvtForm footageExtractionForm = new FootageExtractionCtrl.FootageExtractionForTvtForm(m_playbackLogCtrl.Location, m_playbackLogCtrl.Size))
                        {
                            footageExtractionForm.init(m_siteObj); 
                            footageExtractionForm.SetDefaultFootageExtractionStoragePath(m_defaultTempPath);
                            footageExtractionForm.SetDataRepositoryPath(EnvironmentManager.GetCommonDocumentsPath() + System.IO.Path.DirectorySeparatorChar + "sureSIGHTVV", FootageExtractionCtrl.FootageExtractionForTvtForm.m_dataFileName);
                            isAnyIncompletedFootageExtractionSchedule = footageExtractionForm.GetIsAnyIncompletedFootageExtractionSchedule();
                        }

                        if (isAnyIncompletedFootageExtractionSchedule)
                        {
                            // The resume form is kept in m_footageExtractionResumeForm under its
                            // lock, and the handler is subscribed before the form is shown, so the
                            // user's choice reaches footageExtractionResumeForm_OnSelectedEvent.
                            FootageExtractionCtrl.FootageExtractionResumeForm footageExtractionResumeForm = new FootageExtractionCtrl.FootageExtractionResumeForm(m_playbackLogCtrl.Location, m_playbackLogCtrl.Size);

                            lock (m_lockFootageExtractionResumeForm)
                            {
                                m_footageExtractionResumeForm = footageExtractionResumeForm;
                            }
                            footageExtractionResumeForm.OnSelectedEvent += footageExtractionResumeForm_OnSelectedEvent;
                            footageExtractionResumeForm.ShowBringToFront(m_playbackLogCtrl.Location, m_playbackLogCtrl.Size, m_playbackLogCtrl);
                        }
                    }
                    else
                    {
                        // For a remote site the prompt needs an unfinished schedule and the user
                        // must hold rights to every camera being extracted.
                        if (m_remoteFootageExtractionWithResumeForm.GetIsAnyIncompletedFootageExtractionSchedule()
                            && m_remoteFootageExtractionWithResumeForm.GetIsUserHasAllExtractingCameraRight())
                        {
                            FootageExtractionCtrl.FootageExtractionResumeForm footageExtractionResumeForm = new FootageExtractionCtrl.FootageExtractionResumeForm(m_playbackLogCtrl.Location, m_playbackLogCtrl.Size);

                            lock (m_lockFootageExtractionResumeForm)
                            {
                                m_footageExtractionResumeForm = footageExtractionResumeForm;
                            }
                            footageExtractionResumeForm.OnSelectedEvent += footageExtractionResumeForm_OnSelectedEvent;
                            footageExtractionResumeForm.ShowBringToFront(m_playbackLogCtrl.Location, m_playbackLogCtrl.Size, m_playbackLogCtrl);
                        }
                    }
                }

                m_isFirstConnected = false;
            }
        }

        /// <summary>
        /// Handles the user's choice on the resume form. ResumeNow and ClearResume each either
        /// close the form and run BackupTVTVideo with that option for Tvt, or bring the remote
        /// extraction form forward and resume or clear its schedule. Any other option only clears
        /// the shared reference and closes the form. Every exception is swallowed, so a failure
        /// leaves no log entry.
        /// </summary>
        void footageExtractionResumeForm_OnSelectedEvent(object sender, FootageExtractionCtrl.FootageExtractionResumeForm.ResumeOptions currentResumeOption)
        {
            try
            {
                if (currentResumeOption == FootageExtractionCtrl.FootageExtractionResumeForm.ResumeOptions.ResumeNow)
                {
                    if (GetIsConnectedTvt() == true)
                    {
                        ((Form)sender).Close();
                        // The chosen option is passed on, so BackupTVTVideo can tell resuming from
                        // clearing.
                        BackupTVTVideo(true, currentResumeOption);
                    }
                    else
                    {
                        m_remoteFootageExtractionWithResumeForm.ShowBringToFront(m_playbackLogCtrl.Location, m_playbackLogCtrl.Size, m_playbackLogCtrl);
                        // Resuming and clearing both act on the remote extraction form that
                        // already holds the schedule.
                        m_remoteFootageExtractionWithResumeForm.ResumeSchecule();
                    }
                }
                else if (currentResumeOption == FootageExtractionCtrl.FootageExtractionResumeForm.ResumeOptions.ClearResume)
                {
                    if (GetIsConnectedTvt() == true)
                    {
                        ((Form)sender).Close();
                        BackupTVTVideo(true, currentResumeOption);
                    }
                    else
                    {
                        m_remoteFootageExtractionWithResumeForm.ShowBringToFront(m_playbackLogCtrl.Location, m_playbackLogCtrl.Size, m_playbackLogCtrl);
                        m_remoteFootageExtractionWithResumeForm.ClearSchecule();
                    }
                }

                // The shared form reference is cleared under the same lock used when it was set,
                // for every option.
                lock (m_lockFootageExtractionResumeForm)
                {
                    m_footageExtractionResumeForm = null;
                }

                ((Form)sender).Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the network IP as reported by the SDK container.
        /// </summary>
        public string GetNetworkIP()
        {
            return m_sdkContainer.getNetworkIp();
        }

        /// <summary>
        /// Handles the reply to a 100-frame-mode query. It acts only while m_currentState is
        /// GetIs100FrameMode; any other state ignores the reply.
        /// </summary>
        private void m_sdkContainer_OnRequested100FrameModeEvent(object sender, bool is100fps)
        {
            if (m_currentState != State.GetIs100FrameMode)
            {
                return;
            }

            // A Tvt connection is always treated as 100-frame mode, whatever the reply says.
            if (GetIsConnectedTvt() == true)
            {
                is100fps = true;
            }

            m_is100FrameModeRecording = is100fps;
            // The recording flag and the control's selected-camera drawing both follow the
            // resulting mode.
            m_playbackLogCtrl.IsNeedToDrawSelectedCam = is100fps;
            // The state is moved to RecLogRange before the range request is issued, so it is
            // already set when the reply arrives.
            m_currentState = State.RecLogRange;
            m_sdkContainer.GetPlaybackLogRange();
        }

    }
}
