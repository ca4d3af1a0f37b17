/*
 * Prepares and opens the footage-extraction and playback screens and keeps the playback camera
 * selection and window grid in step with the chosen view. ShowFootageExtractionWithResumeForm
 * works out per-camera access rights for either an NXR connection or a direct site, loads them and
 * the device's feature flags into the shared extraction form, and then optionally shows it. TVT
 * devices take a separate path through a lazily built form whose search, start/stop and timeout
 * events go back to the SDK container. StartPlayback turns the current selection into a bit mask
 * of cameras for the SDK. The layout helpers resolve the automatic view to its calculated grid,
 * then derive window size, position and count from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



using GarraRex.Objects;


namespace VV
{
    public partial class PlaybackViewManager
    {
        private void ShowFootageExtractionWithResumeForm(bool display)
        {
            if (m_isConnectedNXR)
            {
                // Get NXR SiteObj
                GarraRex.Objects.SiteObj siteObjTemp = new GarraRex.Objects.SiteObj();
                siteObjTemp.SiteID = "00000000";// 8 zero
                // The NXR ID is parsed as an integer and zero-padded to five digits, so ID "42"
                // gives "NXR00042"; Convert.ToInt32 throws if the ID is not numeric.
                siteObjTemp.Serial_Num = "NXR" + Convert.ToInt32(m_nxrObj.ID).ToString("00000");
                siteObjTemp.Name = m_nxrObj.name;

                // Non-admin users get a right only for cameras that match a site the tree view
                // knows about. Admin-group users get every right in the else branch.
                if (!m_siteTreeViewManager.GetIsAdminGroupUser())
                {
                    // Get access right
                    bool[] camAccessRight = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];

                    string[] camSerialNumList = new string[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];

                    for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                    {
                        // The NXR's camera list is flat, and each section's cameras start at
                        // section × MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR. For example, section 2
                        // reads from 2 × that constant onward.
                        camSerialNumList[i] = m_camSerialNumListInNXR[m_currentSelectedSection * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR + i];

                        SiteObj[] siteObjs = m_siteTreeViewManager.GetSiteObjs();

                        // Matching is tried first on the serial number in brackets and, only if
                        // that fails, on the name after the last colon.
                        bool foundInCurrDB = false;
                        for (int j = 0; j < siteObjs.Length; j++)
                        {
                            if (camSerialNumList[i] != null)
                            {
                                // The serial is taken between the last '[' and the final
                                // character. For "Cam [AB12]", '[' is at 4, so the substring
                                // starts at 5 with length 10 − 4 − 2 = 4, giving "AB12". With no
                                // '[', idxStart is −1 and the whole string minus its last
                                // character is used.
                                int idxStart = camSerialNumList[i].LastIndexOf("[");

                                // A Substring that throws (for example on an empty string, where
                                // the length becomes −1) is swallowed, and that site object simply
                                // counts as no match.
                                try
                                {
                                    string csn = camSerialNumList[i].Substring(idxStart + 1, camSerialNumList[i].Length - idxStart - 2);

                                    if (csn != "" && siteObjs[j].Serial_Num == csn)
                                    {
                                        camAccessRight[i] = true;
                                        foundInCurrDB = true;
                                        break;
                                    }
                                }
                                catch { }
                            }
                        }

                        if (!foundInCurrDB)
                        {
                            for (int j = 0; j < siteObjs.Length; j++)
                            {
                                if (camSerialNumList[i] != null)
                                {
                                    // Fallback match: the text after the last ':' is compared with
                                    // the site name, so "Cam 1:Lobby" yields "Lobby". With no ':',
                                    // the whole string is compared.
                                    int idxStart = camSerialNumList[i].LastIndexOf(":");

                                    try
                                    {
                                         string sn = camSerialNumList[i].Substring(idxStart + 1, camSerialNumList[i].Length - idxStart - 1);

                                         if (sn != "" && siteObjs[j].Name == sn)
                                         {
                                             camAccessRight[i] = true;
                                             foundInCurrDB = true;
                                             break;
                                         }
                                    }
                                    catch { }

                                }
                            }
                        }
                    }


                    // NXR connections are never flagged as the large-camera model, and the session
                    // is the section currently shown in playback.
                    m_remoteFootageExtractionWithResumeForm.SetIs32CamGarraRex(false);
                    m_remoteFootageExtractionWithResumeForm.SetSession(m_currentSelectedSection);
                    m_remoteFootageExtractionWithResumeForm.SetExtractionSiteInfo(siteObjTemp, camAccessRight, m_maxNumOfCamInTxer);
                }
                else
                {
                    // Admin-group users on an NXR get a right for every camera slot in the
                    // section.
                    bool[] camAccessRight = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];

                    for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                    {
                        camAccessRight[i] = true;
                    }

                    m_remoteFootageExtractionWithResumeForm.SetIs32CamGarraRex(false);
                    m_remoteFootageExtractionWithResumeForm.SetSession(m_currentSelectedSection);
                    m_remoteFootageExtractionWithResumeForm.SetExtractionSiteInfo(siteObjTemp, camAccessRight, m_maxNumOfCamInTxer);
                }
            }
            else
            {
                // For a direct site, the large-camera flag is set when the site's camera count
                // exceeds MAX_NUM_OF_CAM_PER_NXR_SET, and the session is always 0.
                m_remoteFootageExtractionWithResumeForm.SetIs32CamGarraRex(m_siteTreeViewManager.GetMaxNumOfCam(m_siteObj.SiteID) > MAX_NUM_OF_CAM_PER_NXR_SET);
                m_remoteFootageExtractionWithResumeForm.SetSession(0);

                bool[] camAccessRight = m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect);

                // When the device supports account preview, the site rights are ANDed with the
                // logged-in account's camera mask, so a camera needs both to be allowed. A null
                // rights array in that case means all cameras are allowed. Without the feature,
                // the site rights are passed on unchanged, even if null.
                if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.Accounts.SupportAccountPreview)))
                {
                    if (camAccessRight != null)
                    {
                        for (int i = 0; i < camAccessRight.Length; i++)
                        {
                            camAccessRight[i] = camAccessRight[i] && m_garraRexAccountRight.camMask[i];
                        }

                    }
                    else
                    {
                        camAccessRight = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];

                        for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                        {
                            camAccessRight[i] = true;
                        }
                    }
                }

                m_remoteFootageExtractionWithResumeForm.SetExtractionSiteInfo(m_siteObj, camAccessRight, m_maxNumOfCamInTxer);
            }

            // Each device feature flag is pushed into the form on every call, so a form reused
            // across connections reflects the current device.
            if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SUP_DUPLICATE_REC_BACKUP)))
            {
                m_remoteFootageExtractionWithResumeForm.SetIsSupportDuplicatedRec(true);
            }
            else
            {
                m_remoteFootageExtractionWithResumeForm.SetIsSupportDuplicatedRec(false);
            }

            m_remoteFootageExtractionWithResumeForm.SetRecordingLogRange(m_logStartDateTime, m_logEndDateTime);
            m_remoteFootageExtractionWithResumeForm.SetSupportResumeFootageExtraction(m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.BackUp.SupportFootageExtractionResume)));
            m_remoteFootageExtractionWithResumeForm.SetIsSupportResume(m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.BackUp.SupportFootageExtractionResume)));
            m_remoteFootageExtractionWithResumeForm.SetIsSupportPasswordProtection(m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.BackUp.SupportBackupProtection)));
            m_remoteFootageExtractionWithResumeForm.SetIsSupportQuickModeFrameInSecondOption(m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.BackUp.SupportQuickModeOption)));

            // Devices that support multi-camera extraction always get multi-camera mode. Otherwise
            // single-camera mode is forced for NXR connections and 100-frame-mode recordings.
            if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.BackUp.SprtedRemoteFootageExtractionCtrlMultiPlaybackCam)))
            {
                m_remoteFootageExtractionWithResumeForm.IsSingleCamMode = false;
            }
            else
            {
                m_remoteFootageExtractionWithResumeForm.IsSingleCamMode = m_isConnectedNXR || m_is100FrameModeRecording;
            }

            // An explicitly specified NXR camera index overrides the index used for single-camera
            // playback, and so also the camera preselected in the form below.
            if (m_isSpecifiedNXRCamIndex)
            {
                m_actualCamIndexForSingleCamPlayback = m_specifiedNXRCamIndex;
            }

            if (m_remoteFootageExtractionWithResumeForm.IsSingleCamMode)
            {
                // The camera name comes from the NXR list or the remote-playback list depending on
                // the connection, and both are indexed by the same single-camera playback index.
                if (m_isConnectedNXR)
                {
                    m_remoteFootageExtractionWithResumeForm.SingleCamModeCamIndex = m_actualCamIndexForSingleCamPlayback;
                    m_remoteFootageExtractionWithResumeForm.SingleCamName = m_camNameListInNXR[m_actualCamIndexForSingleCamPlayback];
                }
                else if (m_is100FrameModeRecording)
                {
                    m_remoteFootageExtractionWithResumeForm.SingleCamModeCamIndex = m_actualCamIndexForSingleCamPlayback;
                    m_remoteFootageExtractionWithResumeForm.SingleCamName = m_camNameListForRemotePlayback[m_actualCamIndexForSingleCamPlayback];
                }
            }

            // All settings above are applied even when display is false, so the form can be
            // refreshed without being shown.
            if (display)
            {
                m_remoteFootageExtractionWithResumeForm.ShowBringToFront(m_playbackLogCtrl.Location, m_playbackLogCtrl.Size, m_playbackLogCtrl);
            }

            // The recording start time is set after the form may already be showing.
            m_remoteFootageExtractionWithResumeForm.SetRecordingStartTime(m_searchStartDateTime);
        }

        #region Footage Extraction For TVT
        /// <summary>
        /// The TVT form is built once and reused. Its event handlers are attached only at creation,
        /// so repeated calls do not add duplicate subscriptions. Later calls just re-initialise it
        /// with the current site.
        /// </summary>
        public void BackupTVTVideo(bool useOption, FootageExtractionCtrl.FootageExtractionResumeForm.ResumeOptions option)
        {
            if (m_footageExtracionForTvtForm == null)
            {
                m_footageExtracionForTvtForm = new FootageExtractionCtrl.FootageExtractionForTvtForm(m_playbackLogCtrl.Location, m_playbackLogCtrl.Size);
                m_footageExtracionForTvtForm.init(m_siteObj);
                m_footageExtracionForTvtForm.SetDefaultFootageExtractionStoragePath(m_defaultTempPath);
                m_footageExtracionForTvtForm.SetDataRepositoryPath(EnvironmentManager.GetCommonDocumentsPath() + System.IO.Path.DirectorySeparatorChar + "mireRio", FootageExtractionCtrl.FootageExtractionForTvtForm.m_dataFileName);
                m_footageExtracionForTvtForm.OnSearch += new FootageExtractionCtrl.FootageExtractionForTvtForm.Search(frm_OnSearch);
                m_footageExtracionForTvtForm.OnStartStopExtractionEvent += new FootageExtractionCtrl.FootageExtractionForTvtForm.StartStopExtractionEvent(frm_OnStartStopExtractionEvent);
                m_footageExtracionForTvtForm.OnTimeOutEvent += new FootageExtractionCtrl.FootageExtractionForTvtForm.TimeOutEvent(frm_OnTimeOutEvent);
            }
            else
            {
                m_footageExtracionForTvtForm.init(m_siteObj);
            }



            m_footageExtracionForTvtForm.SetRecordingStartTime(m_searchStartDateTime);


            // The option is acted on only when useOption is true, and only ResumeNow and
            // ClearResume do anything; any other value falls through silently.
            if (useOption)
            {
                switch (option)
                {
                    case FootageExtractionCtrl.FootageExtractionResumeForm.ResumeOptions.ResumeNow:
                        {
                            m_footageExtracionForTvtForm.ResumeNow();
                            break;
                        }
                    case FootageExtractionCtrl.FootageExtractionResumeForm.ResumeOptions.ClearResume:
                        {
                            m_footageExtracionForTvtForm.ClearResume();
                            break;
                        }
                }
            }

            m_footageExtracionForTvtForm.Show();
        }

        /// <summary>
        /// On timeout the form is closed and the field cleared, so the next BackupTVTVideo builds a
        /// fresh form with new subscriptions. All connections are then dropped.
        /// </summary>
        private void frm_OnTimeOutEvent(object sender)
        {
            if (m_footageExtracionForTvtForm != null)
            {
                m_footageExtracionForTvtForm.Close();
                m_footageExtracionForTvtForm = null;
            }

            DisconnectAll();
        }

        private void frm_OnStartStopExtractionEvent(bool start, FootageExtractionCtrl.FootageExtractionForTvtManager.TvtFootageExtractionInfo info)
        {
            // Logging failures are swallowed so the start/stop request still reaches the SDK
            // container below.
            try
            {
                if (start)
                {
                    // The log entry joins path and file name directly, with no separator added
                    // here.
                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.ExtractFootage, "Start:" + info.Path + info.FileName);
                }
                else
                {
                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.ExtractFootage, "Stop");
                }
            }
            catch { }
            // The info object is forwarded for both start and stop.
            m_sdkContainer.ExtractTvtRecLog(start, info);
        }

        private void frm_OnSearch(FootageExtractionCtrl.FootageExtractionForTvtManager.TvtRecLogSearch search)
        {
            m_sdkContainer.SearchTvtRecLog(search);
        }
        #endregion

        public void BackupVideo()
        {
            // TVT devices skip the backup-right check below and always open the TVT form without
            // resume options.
            if (GetIsConnectedTvt())
            {
                BackupTVTVideo(false, FootageExtractionCtrl.FootageExtractionResumeForm.ResumeOptions.ResumeNow);
            }
            else
            {
                // Both the user and the site must allow backup. Otherwise an error is shown and
                // nothing opens.
                if (m_isAllowLoginUserToBackup && m_isAllowSiteToBackup)
                {
                    ShowFootageExtractionWithResumeForm(true);
                }
                else
                {
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Control right is needed."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        public void StartPlayback()
        {
            // Both the user and the site must allow playback. The NXR, multi-camera and
            // single/old-device branches each build the camera mask differently.
            if (m_isAllowLoginUserToPlayback && m_isAllowSiteToPlayback)
            {
                if (m_isConnectedNXR)
                {
                    m_playbackLogCtrl.Enabled = false;
                    m_searchPlaybackTimeManager.EnableControl(false);
                    UpdateSiteName();
                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.PlaybackNXRVideo, m_nxrObj.name, string.Empty);
                    // In C#, % binds tighter than <<, so the mask is 1 << (index % section size).
                    // For example, index 18 with a section size of 16 gives bit 2, mask 4. Only
                    // that one camera within the current section is played.
                    m_sdkContainer.StartPlayback(m_searchStartDateTime, (uint)(1 << (m_actualCamIndexForSingleCamPlayback) % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                }
                else if (m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                {
                    // for the purpose of multiple cam playback, we have to send the cam mask (bitwise) instead of nxr cam index.

                    System.Collections.Generic.List<int> temp = m_playbackLogCtrl.GetSelectedMultiCamList();
                    // The stored value is the list of selected camera indices, not a bit mask.
                    m_manualMultiSelectedCamMask = temp;
                    int camMask = 0; // 16 bits

                    // Each selected index sets its bit, so cameras [0, 2, 3] give 1 + 4 + 8 = 13.
                    for (int i = 0; i < temp.Count; i++)
                    {
                        camMask |= (1 << temp[i]);
                    }

                    // With no camera selected the controls have not yet been disabled, so the user
                    // can fix the selection and try again.
                    if (camMask == 0)
                    {
                        MessageBox.Show(LangTranslationLib.LangTranslator.Translate("You have to select camera(s) before starting playback operation."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        m_playbackLogCtrl.Enabled = false;
                        m_searchPlaybackTimeManager.EnableControl(false);
                        // The playback time is logged in "dd/MM/yyyy HH:mm:ss" format together
                        // with the site ID.
                        m_ic.LogUserOperation(GarraRex.Objects.UserOperation.PlaybackVideo, m_searchStartDateTime.ToString("dd/MM/yyyy HH:mm:ss"), m_siteIDGoingToConnect);
                        m_sdkContainer.StartPlayback(m_searchStartDateTime, (uint)camMask, SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                    }
                }
                else // 1. old txer   2: single cam playback
                {
                    m_playbackLogCtrl.Enabled = false;
                    m_searchPlaybackTimeManager.EnableControl(false);

                    // The controls are disabled before the right check, so if the camera has no
                    // right nothing starts and they are enabled again. The rights array must not be
                    // null here.
                    if (m_is100FrameModeRecording)
                    {
                        bool[] camAccessRight = m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect);
                        // In 100-frame mode only the single playback camera is sent, and only if
                        // the site grants a right for it.
                        if ((camAccessRight[m_actualCamIndexForSingleCamPlayback]))
                        {
                            m_ic.LogUserOperation(GarraRex.Objects.UserOperation.PlaybackVideo, m_searchStartDateTime.ToString("dd/MM/yyyy HH:mm:ss"), m_siteIDGoingToConnect);
                            m_sdkContainer.StartPlayback(m_searchStartDateTime, (uint)(1 << m_actualCamIndexForSingleCamPlayback), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                        }
                        else
                        {
                            m_playbackLogCtrl.Enabled = true;
                            m_searchPlaybackTimeManager.EnableControl(true);
                        }
                    }
                    else
                    {
                        m_ic.LogUserOperation(GarraRex.Objects.UserOperation.PlaybackVideo, m_searchStartDateTime.ToString("dd/MM/yyyy HH:mm:ss"), m_siteIDGoingToConnect);
                        // Otherwise the mask is built from the whole access-right list for the
                        // site.
                        m_sdkContainer.StartPlayback(m_searchStartDateTime, ConvertCamAccessRightListToMask(m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect)), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                    }
                }
            }
            else
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Control right is needed."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SearchPlayback(DateTime datetime)
        {
            // The state and requested time are recorded before playback is stopped, so the search
            // time is already set when the stop is processed.
            m_currentState = State.DoSearchPlayback;

            m_searchPlaybackStartDateTime = datetime;

            m_sdkContainer.StopPlayback();

            // Only direct connections to old-type transmitters get this step: live video is
            // started and stopped again, and the calling thread is blocked in between for the
            // constant's duration.
            if (!m_isConnectedNXR && m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteIDGoingToConnect) == TxerTypes.Old_Txer)
            {
                m_sdkContainer.StartLiveVideo();
                System.Threading.Thread.Sleep(DEFAULT_CLOSE_PTZ_PRESET_CONTROL_TIME_IN_MIN_SECOND);//1500
                m_sdkContainer.StopLiveVideo();
            }
        }

        /// <summary>
        /// In the 1x1 view exactly one installed camera is left selected; other views keep their
        /// selection unchanged. The resulting array is always pushed to the view control.
        /// </summary>
        private void UpdateCameraSelectionToGUI()
        {
            // 如果是 single screen mode, 则需要自动选择camera
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1)
            {
                // A result of −1 means no camera is chosen yet, so one is picked automatically.
                short selectedCamera = GetFirstSelectedCamera();
                short camIndex = -1;
                if (selectedCamera == -1)
                {// 即是需要自动选择camera

                    // use first camera as default selection
                    if (!m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                    {
                        // In single-camera mode the default is the lowest-numbered installed
                        // camera.
                        for (short i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                        {
                            if (m_camIsInstalled[i])
                            {
                                m_camIsSelected[i] = true;
                                camIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        System.Collections.Generic.List<int> temp = m_playbackLogCtrl.GetSelectedMultiCamList();
                        if (temp != null && temp.Count > 0)
                        {
                            // The multi-camera list is sorted in place, so the lowest selected
                            // index is the one kept. That index is not checked against the
                            // installed flags.
                            temp.Sort();

                            m_camIsSelected[temp[0]] = true;
                            camIndex = (short)temp[0];
                        }
                        else
                        {
                            // With an empty or null multi-camera list, the default is again the
                            // first installed camera.
                            for (short i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                            {
                                if (m_camIsInstalled[i])
                                {
                                    m_camIsSelected[i] = true;
                                    camIndex = i;
                                    break;
                                }
                            }
                        }
                    }

                    // Every other installed camera is deselected. Entries for cameras that are not
                    // installed are left as they are. If nothing was picked, camIndex stays −1 and
                    // all installed cameras are deselected.
                    for (short i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                    {
                        if (m_camIsInstalled[i])
                        {
                            if (i != camIndex)
                            {
                                m_camIsSelected[i] = false;
                            }
                        }
                    }
                }
                else
                {
                    // A camera already chosen is kept, and all other installed cameras are
                    // deselected.
                    for (short i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                    {
                        if (m_camIsInstalled[i])
                        {
                            if (i != selectedCamera)
                            {
                                m_camIsSelected[i] = false;
                            }
                            else
                            {
                                m_camIsSelected[i] = true;
                            }
                        }
                    }
                }
            }

            UpdateCamSelection(m_camIsSelected);
        }

        public short GetFirstSelectedCamera()
        {
            // The lock covers only this read of the selection arrays and the playback index.
            lock (m_lockCamSelection)
            {
                short first = -1;
                // In multi-camera mode the result is the lowest camera that is both installed and
                // selected, or −1 if there is none.
                if (m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                {
                    for (short i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                    {
                        if (m_camIsInstalled[i] && m_camIsSelected[i])
                        {
                            first = i;
                            break;
                        }
                    }
                }
                else
                {
                    // In single-camera mode the playback index is reduced to a position within the
                    // section; C#'s % keeps the sign, so −1 stays −1.
                    first = (short)(m_actualCamIndexForSingleCamPlayback % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION);
                }

                return first;
            }
        }

        private void UpdateCamSelection(bool[] camIsSelected)
        {
            m_viewSelectionCtrl.SetCamSelectedList(camIsSelected, false);
        }

        /// <summary>
        /// In single-camera mode every camera may take a comment. In multi-camera mode only numbers
        /// below the count of selected cameras may, so with 3 selected, 0–2 are allowed.
        /// </summary>
        private bool AllowToSelectVideoComment(int camNum)
        {
            if (!m_playbackLogCtrl.GetIsMultiCamModeEnabled()) return true;

            if (camNum < m_playbackLogCtrl.GetSelectedMultiCamList().Count)
            {
                return true;
            }

            return false;
        }

        #region  Help functions -- Screen Selection
        /// <summary>
        /// Get the size of the SDK panel
        /// </summary>
        /// <returns></returns>
        private Size GetWindowsSize()
        {
            // ViewAuto is resolved to the calculated view so the grid maths below always works on
            // a concrete layout.
            ViewSelectionCtrl.ViewSelectionCtrl.Views currScreenView;
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto)
            {
                currScreenView = m_calculatedScreenView;
            }
            else
            {
                currScreenView = m_currScreenView;
            }

            if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1)
            {
                return m_playbackSdkPanel.Size;
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2)
            {
                // Names read rows × columns, so View2x3 is 2 rows of 3 and View3x4 is 3 rows of 4.
                // Integer division truncates, so a 1000×600 panel in View3x3 gives 333×200
                // windows.
                return new Size(m_playbackSdkPanel.Width / 2, m_playbackSdkPanel.Height / 2);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3)
            {
                return new Size(m_playbackSdkPanel.Width / 3, m_playbackSdkPanel.Height / 2);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3)
            {
                return new Size(m_playbackSdkPanel.Width / 3, m_playbackSdkPanel.Height / 3);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4)
            {
                return new Size(m_playbackSdkPanel.Width / 4, m_playbackSdkPanel.Height / 3);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4)
            {
                return new Size(m_playbackSdkPanel.Width / 4, m_playbackSdkPanel.Height / 4);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5)
            {
                return new Size(m_playbackSdkPanel.Width / 5, m_playbackSdkPanel.Height / 5);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6)
            {
                return new Size(m_playbackSdkPanel.Width / 6, m_playbackSdkPanel.Height / 6);
            }

            // The 1x1 view and any view not listed use the whole panel.
            return m_playbackSdkPanel.Size;
        }

        /// <summary>
        /// Get the location of the window in the SDK panel
        /// </summary>
        /// <param name="windowsIndex"></param>
        /// <returns></returns>
        private Point GetWindowsLocation(int windowsIndex)
        {
            ViewSelectionCtrl.ViewSelectionCtrl.Views currScreenView;
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto)
            {
                currScreenView = m_calculatedScreenView;
            }
            else
            {
                currScreenView = m_currScreenView;
            }

            // Windows are placed row by row: the column is index % columns and the row is chosen
            // by the threshold chain. For View3x4, index 9 falls in the third band (< 12), column
            // 9 % 4 = 1, so it sits at (width, 2 × height).
            Size windowsSize = GetWindowsSize();

            if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2)
            {
                // In View2x2 and View2x3 any index past the first row lands on the second row,
                // however large it is.
                if (windowsIndex < 2)
                {
                    return new Point(windowsSize.Width * (windowsIndex % 2), 0);
                }
                else
                {
                    return new Point(windowsSize.Width * (windowsIndex % 2), windowsSize.Height);
                }
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3)
            {
                if (windowsIndex < 3)
                {
                    return new Point(windowsSize.Width * (windowsIndex % 3), 0);
                }
                else
                {
                    return new Point(windowsSize.Width * (windowsIndex % 3), windowsSize.Height);
                }
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3)
            {
                if (windowsIndex < 3) return new Point(windowsSize.Width * (windowsIndex % 3), 0);
                else if (windowsIndex < 6) return new Point(windowsSize.Width * (windowsIndex % 3), windowsSize.Height);
                else if (windowsIndex < 9) return new Point(windowsSize.Width * (windowsIndex % 3), windowsSize.Height * 2);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4)
            {
                if (windowsIndex < 4) return new Point(windowsSize.Width * (windowsIndex % 4), 0);
                else if (windowsIndex < 8) return new Point(windowsSize.Width * (windowsIndex % 4), windowsSize.Height);
                else if (windowsIndex < 12) return new Point(windowsSize.Width * (windowsIndex % 4), windowsSize.Height * 2);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4)
            {
                if (windowsIndex < 4) return new Point(windowsSize.Width * (windowsIndex % 4), 0);
                else if (windowsIndex < 8) return new Point(windowsSize.Width * (windowsIndex % 4), windowsSize.Height);
                else if (windowsIndex < 12) return new Point(windowsSize.Width * (windowsIndex % 4), windowsSize.Height * 2);
                else if (windowsIndex < 16) return new Point(windowsSize.Width * (windowsIndex % 4), windowsSize.Height * 3);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5)
            {
                if (windowsIndex < 5) return new Point(windowsSize.Width * (windowsIndex % 5), 0);
                else if (windowsIndex < 10) return new Point(windowsSize.Width * (windowsIndex % 5), windowsSize.Height);
                else if (windowsIndex < 15) return new Point(windowsSize.Width * (windowsIndex % 5), windowsSize.Height * 2);
                else if (windowsIndex < 20) return new Point(windowsSize.Width * (windowsIndex % 5), windowsSize.Height * 3);
                else if (windowsIndex < 25) return new Point(windowsSize.Width * (windowsIndex % 5), windowsSize.Height * 4);
            }
            else if (currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6)
            {
                if (windowsIndex < 6) return new Point(windowsSize.Width * (windowsIndex % 6), 0);
                else if (windowsIndex < 12) return new Point(windowsSize.Width * (windowsIndex % 6), windowsSize.Height);
                else if (windowsIndex < 18) return new Point(windowsSize.Width * (windowsIndex % 6), windowsSize.Height * 2);
                else if (windowsIndex < 24) return new Point(windowsSize.Width * (windowsIndex % 6), windowsSize.Height * 3);
                else if (windowsIndex < 30) return new Point(windowsSize.Width * (windowsIndex % 6), windowsSize.Height * 4);
                else if (windowsIndex < 36) return new Point(windowsSize.Width * (windowsIndex % 6), windowsSize.Height * 5);
            }

            // The 1x1 view, unlisted views and indexes beyond a grid's window count all land at
            // the top-left corner.
            return new Point(0, 0);
        }

        private int GetNumOfWindowsOfAScreenMode()
        {
            ViewSelectionCtrl.ViewSelectionCtrl.Views currScreenView;
            if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto)
            {
                currScreenView = m_calculatedScreenView;
            }
            else
            {
                currScreenView = m_currScreenView;
            }

            // Automatic mode is resolved first. Calling the overload below with ViewAuto directly
            // would hit its default of 16.
            return GetNumOfWindowsOfAScreenMode(currScreenView);
        }

        private int GetNumOfWindowsOfAScreenMode(ViewSelectionCtrl.ViewSelectionCtrl.Views screenMode)
        {
            // The count is rows × columns for each grid view, so View3x4 gives 12.
            if (screenMode == ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1)
            {
                return 1;
            }
            else if (screenMode == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2)
            {
                return 4;
            }
            else if (screenMode == ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3)
            {
                return 6;
            }
            else if (screenMode == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3)
            {
                return 9;
            }
            else if (screenMode == ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4)
            {
                return 12;
            }
            else if (screenMode == ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4)
            {
                return 16;
            }
            else if (screenMode == ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5)
            {
                return 25;
            }
            else if (screenMode == ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6)
            {
                return 36;
            }

            // Any view not listed, including ViewAuto, is counted as 16 windows.
            return 16;
        }
        #endregion

        // ******************* Video Comment ********************
        /// <summary>
        /// show VideoComment. Default:false
        /// </summary>
        /// <param name="enableVideoCommentIcon">true=show.false=no Show</param>
        public void SetShowVideoCommentIcon(bool enableVideoCommentIcon)
        {
            m_enableVideoCommentIcon = enableVideoCommentIcon;
        }

        private void CreatePlaybackVideoComment()
        {
            // The controls are built only on the first call. Later calls do nothing, so the arrays
            // keep their first size and their event subscriptions.
            if (m_playbackVideoCommentCheckBox == null)
            {
                // One comment button and one comment editor are created per camera, up to
                // MAX_NUM_OF_CAMERA.
                m_playbackVideoCommentCheckBox = new CheckBox[Global.MAX_NUM_OF_CAMERA];
                m_playbackVideoCommentMainCtrl = new VideoCommentMainCtrl[Global.MAX_NUM_OF_CAMERA];

                for (int i = 0; i < m_playbackVideoCommentCheckBox.Length; i++)
                {
                    m_playbackVideoCommentCheckBox[i] = new CheckBox();
                    m_playbackVideoCommentCheckBox[i].Appearance = Appearance.Button;
                    // AutoCheck is off, so a click does not toggle the box; the checked state
                    // changes only when the click handler sets it.
                    m_playbackVideoCommentCheckBox[i].AutoCheck = false;
                    m_playbackVideoCommentCheckBox[i].BackgroundImage = Properties.Resources.Text;
                    m_playbackVideoCommentCheckBox[i].BackgroundImageLayout = ImageLayout.Zoom;
                    // Every button starts hidden at the same spot, so each must be positioned
                    // before it is shown.
                    m_playbackVideoCommentCheckBox[i].Location = new System.Drawing.Point(3, 107);
                    m_playbackVideoCommentCheckBox[i].Margin = new System.Windows.Forms.Padding(0);
                    m_playbackVideoCommentCheckBox[i].Size = new System.Drawing.Size(27, 27);
                    m_playbackVideoCommentCheckBox[i].UseVisualStyleBackColor = true;
                    m_playbackVideoCommentCheckBox[i].Visible = false;
                }

                for (int i = 0; i < m_playbackVideoCommentMainCtrl.Length; i++)
                {
                    m_playbackVideoCommentMainCtrl[i] = new VideoCommentMainCtrl();
                    // Each editor shares the same history, comment and site-tree managers, so
                    // comments made in any window go through the same objects.
                    m_playbackVideoCommentMainCtrl[i].Size = new System.Drawing.Size(355, 45);
                    m_playbackVideoCommentMainCtrl[i].Visible = false;
                    m_playbackVideoCommentMainCtrl[i].SetVideoCommentHistoryManager(m_videoCommentHistoryManager);
                    m_playbackVideoCommentMainCtrl[i].SetVideoCommentManager(m_videoCommentManager);
                    m_playbackVideoCommentMainCtrl[i].SetSiteTreeViewManager(m_siteTreeViewManager);
                }

                // The controls are added to the panel before BringToFront is called, since z-order
                // can only change once a control has a parent.
                m_playbackSdkPanel.Controls.AddRange(m_playbackVideoCommentCheckBox);
                m_playbackSdkPanel.Controls.AddRange(m_playbackVideoCommentMainCtrl);

                for (int i = 0; i < m_playbackVideoCommentCheckBox.Length; i++)
                {
                    m_playbackVideoCommentCheckBox[i].Click += new EventHandler(m_playbackVideoCommentCheckBox_Click);
                    // The index stored in Tag lets the one shared click handler tell which
                    // window's button was pressed.
                    m_playbackVideoCommentCheckBox[i].Tag = i;
                    m_playbackVideoCommentCheckBox[i].BringToFront();
                }

                for (int i = 0; i < m_playbackVideoCommentMainCtrl.Length; i++)
                {
                    m_playbackVideoCommentMainCtrl[i].OnSendCommentEvent += new VideoCommentMainCtrl.SendCommentEvent(PlaybackViewManager_OnSendCommentEvent);
                    // Editors also carry their index in Tag, and all of them report through the
                    // same send-comment handler.
                    m_playbackVideoCommentMainCtrl[i].Tag = i;
                    m_playbackVideoCommentMainCtrl[i].BringToFront();
                }
            }

        }
    }
}
