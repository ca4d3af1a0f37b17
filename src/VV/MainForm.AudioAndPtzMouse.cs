/*
 * Handles the main form's callbacks from the connection manager, the audio control and the video
 * view managers. These cover public-address (PA) start acknowledgement, per-site audio enabling
 * and selection, account rights, remote camera video settings, mouse-driven PTZ and digital zoom,
 * and security switch status. For PTZ, mouse movement over a live panel goes to the
 * handle-position handler, which sorts the pointer into a grid zone and stores it in
 * m_currentLivePTZCursorType. A left click then starts motion for that stored zone, and releasing
 * the button passes the same zone to StopPTZ. The zone must be set by movement before click and
 * release act on it. StopPTZ reads m_selectedSDKInfo, which the click handler updates, to find
 * which SDK to stop.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AudioCtrl;
using CommonClass;
using FootageExtractionCtrl;
using LangTranslationLib;
using PopUpPanelCtrlEx;
using ProjectGlobal;
using RemoteController;
using static VV.SDKContainer;
using System.Xml.XPath;
using VV.PTZ;
namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        #region connect with sdk

        /// <summary>
        /// Reacts to the device's reply to a PA setup request. On success it plays the chosen
        /// pre-recorded wave file on the selected PA channel, or otherwise starts live PA. On
        /// failure it shows a modal error box. The settings come from the audio control's current
        /// site settings. The live branch passes the site ID held there, not the siteID argument.
        /// </summary>
        private void m_globalConnectionManager_OnSetPASettingAck(string siteID, bool is_success)
        {
            if (is_success)
            {
                // Both the wave choice and the channel index are read from the audio control's
                // current settings at the moment the acknowledgement arrives.
                if (audioCtrl.GetSiteAudioSettings().isPAUsingPreRecordedAudio)
                {
                    //if using prerecorded audio
                    bool setResult = m_audioControlManager.SetPAWavStart(siteID, m_preRecordedAudioFilePath[audioCtrl.GetSiteAudioSettings().selectedWav], (short)audioCtrl.GetSiteAudioSettings().selectedPAChannelIndex);

                    // SetPAWavStart reports failure through its return value, so a false result is
                    // the only cue that the file did not play.
                    if (setResult == false)
                    {
                        // ShowDialog makes the box modal, so this handler does not return until
                        // the box closes.
                        AutoHideMessageBox msgBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Error"), LangTranslator.Translate("The wave file cannot be played"), 5, false);
                        msgBox.ShowDialog(this);
                    }
                }
                else
                {
                    this.SetPAStart(audioCtrl.GetSiteAudioSettings().siteID, audioCtrl.GetSiteAudioSettings().isPAEnabled, audioCtrl.GetSiteAudioSettings().selectedPAChannelIndex);
                }
            }
            else
            {
                // Uses the standard modal message box, so the handler waits here until the user
                // presses OK.
                MessageBox.Show(LangTranslator.Translate("Start PA error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the maximum channel count is forwarded to the audio control. The
        /// selected_pa_channel argument is not used here.
        /// </summary>
        private void m_globalConnectionManager_OnPAChannelReceivedEvent(string siteID, int max_pa_channel, int selected_pa_channel)
        {
            audioCtrl.SetMaxNumOfAduioAndPAChannel(siteID, max_pa_channel);
        }

        /// <summary>
        /// Pulls the current PA level for the site from the audio manager and pushes it into the
        /// audio control's display.
        /// </summary>
        void audioCtrl_OnGetPALevelEvent(object sender, string siteID)
        {
            audioCtrl.SetSitePAVolLevelGUI(m_audioControlManager.GetPALevel(siteID));
        }

        /// <summary>
        /// Reads the reception level from the audio manager and shows it in the audio control, the
        /// same pull-then-display pattern as the PA level handler.
        /// </summary>
        void audioCtrl_OnGetAudioReceptionLevelEvent(object sender, string siteID)
        {
            audioCtrl.SetSiteAudioReceptionVolLevelGUI(m_audioControlManager.GetAudioReceptionLevel(siteID));
        }

        /// <summary>
        /// Turns one site's audio on or off. Enabling a site while global audio is off first
        /// switches global audio on. Reception is then started or stopped. Disabling also stops any
        /// wave playback and PA. The action is logged as a user operation and mirrored on the site
        /// map when that form exists.
        /// </summary>
        void audioCtrl_OnSiteAudioEnabledEvent(object sender, string siteID, bool enable)
        {
            if (enable && !audioCtrl.GlobalAudioEnabled)
            {
                // The click handler toggles the item, so it is cleared first to end up checked.
                toolStripMenuItemAudio.Checked = false;
                // The menu click handler receives this form as sender and null event arguments, so
                // it must not depend on the arguments.
                toolStripMenuItemAudio_Click(this, null);
            }
            // Reception follows the enable flag in both directions.
            m_audioControlManager.SetAudioReceptionStart(siteID, enable);

            if (!enable)
            {
                m_audioControlManager.SetPAWavStop(siteID);                                                              //only stop wave file when PA is disabled
                // PA is stopped with channel 1 passed as a fixed value, whatever channel was in
                // use.
                this.m_audioControlManager.SetPAStart(siteID, enable, 1);
            }

            if (enable)
            {
              // Enabling is logged as StartPA and disabling as StopPA, even though the same call
              // also starts or stops reception.
              m_ic.LogUserOperation(GarraRex.Objects.UserOperation.StartPA);
            }
            else
            {
                m_ic.LogUserOperation(GarraRex.Objects.UserOperation.StopPA);
            }

            // The site map form is optional, so every update to it is guarded by a null check.
            if (this.m_siteMapViewerForm != null)
            {
                m_siteMapViewerForm.SetAudioEnable(siteID, enable);
                this.m_siteMapViewerForm.RefreshSiteMapPictureBox();
            }
        }

        /// <summary>
        /// Applies a newly selected site's stored audio settings. The site is always marked
        /// selected. The audio settings are applied only if the user holds the Audio group right.
        /// There are three cases: audio disabled stops reception and PA; audio enabled with
        /// reception starts reception and sets its channel and volume; audio enabled without
        /// reception starts PA on the selected channel. Each case first picks the SDK unit and
        /// registers it with the audio control.
        /// </summary>
        void audioCtrl_OnSiteIsSelectedEvent(object sender, string siteID, AudioCtrlEx.SiteAudioSettings siteAudioSetting)
        {
            //if the selected site changed
            this.m_connectionStatusManager.SetSelectedSite(siteID, true);
            // Without the Audio right none of the settings below are applied, but the site is
            // still selected and the map is still refreshed.
            if (m_siteUserControlRights.GetGroupRight(siteID, GroupRights.Audio))
            {
                if (siteAudioSetting.isSiteAudioEnabled == false)
                {
                    //if the site is not enabled site audio, then disable all audio

                    //set audio sdk info
                    GlobalConnectionManager.UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
                    // uType and sdkIndex are defaults passed by reference. GetSuitableSDK may
                    // overwrite them with the unit that serves this site.
                    int sdkIndex = 0;
                    this.m_globalConnectionManager.GetSuitableSDK(ref uType, ref sdkIndex, siteID);
                    // The cast between the two UnitType enums relies on their underlying numeric
                    // values matching.
                    audioCtrl.SetAudioSDKInfo(siteID, (AudioCtrl.AudioCtrlEx.UnitType)uType, sdkIndex);

                    m_audioControlManager.SetAudioReceptionStart(siteID, false);
                    this.m_audioControlManager.SetPAStart(siteID, false, (short)siteAudioSetting.selectedPAChannelIndex);                    
                }
                if (siteAudioSetting.isSiteAudioEnabled == true
                    && siteAudioSetting.isAudioReceptionEnabled == true)
                {
                    //if this site is enabled for audio, then set the correct setting, audio reception&PA
                    //set audio sdk info
                    GlobalConnectionManager.UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
                    int sdkIndex = 0;
                    this.m_globalConnectionManager.GetSuitableSDK(ref uType, ref sdkIndex, siteID);
                    audioCtrl.SetAudioSDKInfo(siteID, (AudioCtrl.AudioCtrlEx.UnitType)uType, sdkIndex);

                    // Reception is started before the channel and volume are set, so the stored
                    // channel and volume are applied to an active stream.
                    m_audioControlManager.SetAudioReceptionStart(siteID, true);
                    m_audioControlManager.SetAudioReceptionChannel(siteID, siteAudioSetting.selectedAudioChannelIndex);
                    m_audioControlManager.SetAudioReceptionVol(siteID, siteAudioSetting.audioReceptionVol);

                    // The reception branch marks both audio and PA as on in the site map, although
                    // only reception is started here.
                    if (this.m_siteMapViewerForm != null)
                    {
                        m_siteMapViewerForm.SetAudioEnable(siteID, true);
                        m_siteMapViewerForm.SetPAOn(siteID, true);
                    }
                }
                else if (siteAudioSetting.isSiteAudioEnabled == true
                    && siteAudioSetting.isAudioReceptionEnabled == false)
                {
                    //if this site is enabled for audio, then set the correct setting, PA
                    //set audio sdk info
                    GlobalConnectionManager.UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
                    int sdkIndex = 0;
                    this.m_globalConnectionManager.GetSuitableSDK(ref uType, ref sdkIndex, siteID);
                    audioCtrl.SetAudioSDKInfo(siteID, (AudioCtrl.AudioCtrlEx.UnitType)uType, sdkIndex);

                    // PA is started on the saved channel index, narrowed to short for the manager
                    // call.
                    this.m_audioControlManager.SetPAStart(siteID, true, (short)siteAudioSetting.selectedPAChannelIndex);

                    if (this.m_siteMapViewerForm != null)
                    {
                        m_siteMapViewerForm.SetAudioEnable(siteID, true);
                        m_siteMapViewerForm.SetPAOn(siteID, true);
                    }
                }
            }

            // The refresh runs for every selection, including when the user lacks the Audio right.
            if (this.m_siteMapViewerForm != null)
            {
                this.m_siteMapViewerForm.RefreshSiteMapPictureBox();
            }
        }



        /// <summary>
        /// Stores the account rights received for a site and updates its remote idle time.
        /// Convert.ToInt32 expects a numeric site ID; a non-numeric one throws, and the catch below
        /// logs it. An empty or null ID skips all of this.
        /// </summary>
        private void m_globalConnectionManager_OnAccountInfoReceivedEvent(object sender, GlobalConnectionManager.UnitTypes uType, string siteID, int sdkIndex, GarraRexAccountRights accountRights)
        {
            try
            {
                if (!string.IsNullOrEmpty(siteID))
                {
                    m_remoteSiteIdleTimeManager.UpdateSiteIdleTime(Convert.ToInt32(siteID), accountRights.remoteIdleTimeInSec);

                    // GetSiteObjectBySiteID is called twice. The null check on the first call
                    // keeps the second from dereferencing a missing site.
                    if (this.m_siteTreeViewManager.GetSiteObjectBySiteID(siteID) != null
                        && this.m_siteTreeViewManager.GetSiteObjectBySiteID(siteID).Security_mode == (int)GarraRex.Objects.SiteActiveMode.SHARE_SITE_MODE)
                    {
                        // Rights must be stored before UpdateAudioUserRight runs, because that
                        // method reads them back from m_siteUserControlRights.
                        this.m_siteUserControlRights.AddSiteUserRights(siteID, accountRights);
                        UpdateAudioUserRight(siteID);
                    }
                    else
                    {
                        // Sites that are not in share mode still have their rights stored, but the
                        // audio control's user right is not refreshed here.
                        this.m_siteUserControlRights.AddSiteUserRights(siteID, accountRights);
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Copies the stored Audio group right for the site into the audio control.
        /// </summary>
        private void UpdateAudioUserRight(string siteID)
        {
            audioCtrl.SetSiteAudioUserRight(siteID, m_siteUserControlRights.GetGroupRight(siteID, GroupRights.Audio));
        }


        /// <summary>
        /// Each change from the remote video settings form is sent to the device at once. Making
        /// changes persistent is a separate step done by the save handler.
        /// </summary>
        private void m_remoteVideoSettingForm_OnVideoSettingChangedEvent(object sender, VideoSettings.VideoSettingsTypes videoSettingsType, string siteID, int camID, int value)
        {
            this.m_globalConnectionManager.SetVideoSettings(siteID, videoSettingsType, camID, value);
        }

        /// <summary>
        /// Fills the remote video settings form once the camera's properties have arrived. It acts
        /// only if the form exists and has asked for them. It queries each setting type for the
        /// form's selected site and camera and passes each result to the form. It then either
        /// enables the form or, if no setting is supported, warns the user and hides the form.
        /// </summary>
        private void m_globalConnectionManager_OnRequestExternalCamPropertiesReceivedEvent(object sender)
        {
            // The request flag is cleared first, so later deliveries of this event are ignored
            // until the form asks again.
            if (m_remoteVideoSettingForm != null && m_remoteVideoSettingForm.IsRequestingRequestExternalCamProperties)
            {
                //if the setting form is requesting the camera properties, then show the option to setting form

                m_remoteVideoSettingForm.IsRequestingRequestExternalCamProperties = false;
                // The camera index is narrowed to ushort for the SDK query; a negative index would
                // wrap to a large value.
                ushort cam_index = (ushort)m_remoteVideoSettingForm.GetSelectedCamIndex();
                string siteID = m_remoteVideoSettingForm.GetSelectedSiteID();

                //get info from sdk [brightness]
                VideoSettings brightnessSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.Brightness, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(brightnessSetting);

                //get info from sdk [contrast]
                VideoSettings contrastSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.Contrast, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(contrastSetting);

                //get info from sdk [saturation]
                VideoSettings saturationSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.Saturation, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(saturationSetting);
 
                //get info from sdk [mirroring]
                VideoSettings mirroringSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.Mirroring, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(mirroringSetting);

                //get info from sdk [sensUPFeature]
                VideoSettings sensUpFeatureSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.SensUpFeature, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(sensUpFeatureSetting);

                //get info from sdk [autoCompensateExposure]
                VideoSettings autoCompensateExposureSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.Exposure, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(autoCompensateExposureSetting);

                //get info from sdk [eWhiteBalanceMode]
                VideoSettings whiteBalanceModeSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.WhiteBalance, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(whiteBalanceModeSetting);

                //get info from sdk [eFlickerLessControl]
                VideoSettings flickerSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.FlickerLessControl, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(flickerSetting);

                //get info from sdk [eSharpness]
                VideoSettings sharpnessSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.Sharpness, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(sharpnessSetting);
 
                //get info from sdk [DayNightMode]
                VideoSettings dayNightModeSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.DayNightMode, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(dayNightModeSetting);

                //get info from sdk [autoIrisMode & autoIrisSesitivity]
                VideoSettings autoIrisModeSetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.IrisControl, siteID, cam_index);
                // Iris mode and sensitivity are fetched together. Sensitivity goes through the
                // normal setter, and both go to SetVideoSettingsForIris, which handles how they
                // depend on each other.
                VideoSettings autoIrisSensitivitySetting = this.m_globalConnectionManager.GetVideoSettings(VideoSettings.VideoSettingsTypes.AutoIrisSensitivity, siteID, cam_index);
                this.m_remoteVideoSettingForm.SetVideoSettings(autoIrisSensitivitySetting);
                this.m_remoteVideoSettingForm.SetVideoSettingsForIris(autoIrisSensitivitySetting, autoIrisModeSetting);

                // The support check runs after every setting has been loaded, so it reflects what
                // this camera reported.
                if (m_remoteVideoSettingForm.IsSupportAnyVideoSetting())
                {
                    m_remoteVideoSettingForm.EnableAllGUI(true);
                }
                else
                {
                    MessageBox.Show(LangTranslator.Translate("Please insert camera before doing settings."), LangTranslator.Translate("Video settings"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The form is hidden rather than closed, so the same instance can be shown
                    // again later.
                    m_remoteVideoSettingForm.Visible = false;
                }

            }


        }

        /// <summary>
        /// Saves the site's pending video changes. It then shows a confirmation with Show, which
        /// does not block, so this handler returns at once. The confirmation is shown without
        /// checking any result from SaveChangedSettings.
        /// </summary>
        private void m_remoteVideoSettingForm_OnSaveVideoSettingEvent(object sender, string siteID)
        {
            m_globalConnectionManager.SaveChangedSettings(siteID);

            AutoHideMessageBox msgBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Settings"), LangTranslator.Translate("Settings saved"), 3, false);
            msgBox.Show(this);
        }


        /// <summary>
        /// A camera picked in the PTZ form's combo box becomes the selected camera through
        /// SelectACam.
        /// </summary>
        void m_ptzForm_OnComboSelectedEvent(object sender, string siteID, int camIndex)
        {
            SelectACam(siteID, camIndex);
        }
        #endregion connect with sdk

        #region window control

        /// <summary>
        /// Resets the form-level cursor, which the ONVIF PTZ path sets on the form itself instead
        /// of on the panel.
        /// </summary>
        void m_liveVideoViewManager_OnMouseLeaveEvent(object sender, int sdkIndex, string siteID, int camIndex)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Chooses the panel cursor while the pointer moves over a video panel. Senders other than
        /// the live and event view managers are ignored, which keeps the casts below valid.
        /// </summary>
        void m_liveVideoViewManager_OnMouseMoveEvent(object sender, int sdkIndex, string siteID, int camIndex)
        {
            if (!(sender.Equals(this.m_liveVideoViewManager) || sender.Equals(this.m_eventVideoViewManager)))
                return;

            // With digital PTZ on, the cursor shows the current mode. Rectangle zoom uses the
            // default cursor. A zoom level above 0 uses the four-way SizeAll cursor. Level 0 uses
            // the digital PTZ cursor.
            if (((VideoViewManager)sender).GetIsEnabledDigitalPTZ(sdkIndex))
            {
                NewPTZCursor();
                ((VideoViewManager)sender).SetDZoomFocus(sdkIndex);
                if (((VideoViewManager)sender).GetIsEnabledDigitalRectZoom(sdkIndex))
                {
                    ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.Default);
                }
                else if (((VideoViewManager)sender).GetDPTZLevel(sdkIndex) > 0)
                    ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.SizeAll);
                else
                    ((VideoViewManager)sender).SetCursor(sdkIndex, m_dPtzCursor);
            }
            else
                ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.Default);

        }

        #endregion window control

        #region video settings

        private void m_remoteVideoSettingForm_OnGetVideoSettingEvent(object sender, string siteID)
        {
            VideoViewXml.VideoView currentVideoView = this.m_liveVideoViewManager.GetCurrentVideoView();

            for (int i = 0; i < currentVideoView.Count; i++)
            {
                if (currentVideoView.VideoPanels[i].SDKIndex == this.m_selectedSDKInfo.selectedSDKIndex)
                {
                    int camIndex = currentVideoView.VideoPanels[i].CamIndex;
                    break;
                }
            }
        }

        #endregion video settings

        #region ptz control

        /// <summary>
        /// Releasing the left button stops the motion that the click started. It passes the zone
        /// last recorded by the position handler and marks PTZ as started.
        /// </summary>
        private void m_liveVideoViewManager_OnMouseLeftUpEvent(object sender, short x, short y, int sdkIndex, string siteID, int camIndex, bool isPTZControl)

        {
            StopPTZ(siteID, camIndex, isPTZControl, this.m_currentLivePTZCursorType, true);
        }

        /// <summary>
        /// Halts the motion that belongs to a PTZ zone. It does nothing unless both isPTZControl
        /// and isPTZStarted are true. The SDK index and connection manager come from the selected
        /// SDK info, not from the event, so the click handler must have recorded the selection
        /// first. Direction zones stop with SetPTZStop. Zoom zones stop by sending the zoom command
        /// with its last argument false, matching the true sent when zooming began. None does
        /// nothing.
        /// </summary>
        private void StopPTZ(string siteID, int camIndex, bool isPTZControl, PTZCursorType PTZCursorType, bool isPTZStarted)
        {
            if (isPTZControl)                                           //if ptz control
            {
                if (isPTZStarted)
                {
                    int sdkIndex = Convert.ToInt32(this.m_selectedSDKInfo.selectedSDKIndex);
                    VideoViewManager videoViewManager = null;
                    ConnectionManager connectionManager = null;
                    this.GetManagerBySelectedSDKInfo(out videoViewManager, out connectionManager);

                    switch (PTZCursorType)
                    {
                        case PTZCursorType.Left:
                        case PTZCursorType.Right:
                        case PTZCursorType.Top:
                        case PTZCursorType.Down:
                        case PTZCursorType.LeftUp:
                        case PTZCursorType.LeftDown:
                        case PTZCursorType.RightUp:
                        case PTZCursorType.RightDown:
                            connectionManager.SetPTZStop(sdkIndex, camIndex);
                            break;
                        case PTZCursorType.ZoomIn:
                            connectionManager.SetPTZToZoomInOrOut(sdkIndex, camIndex, true, false);
                            break;
                        case PTZCursorType.ZoomOut:
                            connectionManager.SetPTZToZoomInOrOut(sdkIndex, camIndex, false, false);
                            break;
                        default:
                            break;
                    }
                }
            }
        }



        /// <summary>
        /// Handles a left click on a video panel in three stages. First it handles digital zoom or
        /// external camera spot control for the clicked panel. Then, for the live manager, it
        /// starts PTZ motion for the stored zone and records the panel as selected and dragged.
        /// Finally it selects the site in the tree and prepares the PTZ panel form.
        /// </summary>
        private void m_liveVideoViewManager_OnMouseLeftClickEvent(object sender, short x, short y, int sdkIndex, string siteID, int camIndex, bool isPTZControl)
        {
            if (((VideoViewManager)sender).GetIsEnabledDigitalPTZ(sdkIndex))
            {
                if (!((VideoViewManager)sender).GetIsEnabledDigitalRectZoom(sdkIndex))
                {
                    // Only an unzoomed view (level 0) zooms in on a click. At higher levels the
                    // click does not zoom, and the SizeAll cursor set on mouse move marks dragging
                    // as the way to pan.
                    if (((VideoViewManager)sender).GetDPTZLevel(sdkIndex) == 0)
                    {
                        GarraRex.Objects.TxerTypes txerType = this.m_siteTreeViewManager.GetTxerTypeBySiteID(siteID);
                        // For these two transmitter types the click is turned into frame ratios
                        // directly, with zero bias. For example, x = 320 on a 640-pixel-wide frame
                        // gives 0.5. Other types get the bias and source size from
                        // ConvertCamPixelIntoRatio.
                        if (txerType == GarraRex.Objects.TxerTypes.TXER_MPEG4 || txerType == GarraRex.Objects.TxerTypes.TXER_7)
                        {
                            System.Drawing.Size frameSize = m_liveVideoViewManager.GetFrameSize(sdkIndex);
                            // The float casts keep the division from being integer division, which
                            // would give 0 for any click inside the frame.
                            DigitalZoomNext(sureSIGHTWindowType.Live, sdkIndex, (double)((float)x / (float)frameSize.Width), (double)((float)y / (float)frameSize.Height), 0, 0, true, true);
                        }
                        else
                        {
                            double x_bias, y_bias, src_width, src_height;
                            x_bias = y_bias = src_width = src_height = 0;
                            this.m_liveConnectionManager.ConvertCamPixelIntoRatio(sdkIndex, x, y, ref x_bias, ref y_bias, ref src_width, ref src_height);
                            DigitalZoomNext(sureSIGHTWindowType.Live, sdkIndex, src_width, src_height, x_bias, y_bias, true, true);
                        }  
                    }
                }
            }
            else if (((VideoViewManager)sender).GetIsEnabledExternalCamSpotControl(sdkIndex))
            {
                if (((VideoViewManager)sender).GetIsSupportExternalCamSpotControl(sdkIndex))
                {
                    double x_bias, y_bias, src_width, src_height;
                    x_bias = y_bias = src_width = src_height = 0;
                    this.m_liveConnectionManager.ConvertCamPixelIntoRatio(sdkIndex, x, y, ref x_bias, ref y_bias, ref src_width, ref src_height);
                    // The ratios are scaled to 0 to 65535 and truncated. For example, 0.5 becomes
                    // (long)32767.5, which is 32767. The first two position arguments are sent as
                    // 0.
                    this.m_globalConnectionManager.SetExternalCamSpotControl((short)sdkIndex, (short)camIndex, 0, 0, (long)(src_width * 65535), (long)(src_height * 65535));
               }
            }

            if (((VideoViewManager)sender == m_liveVideoViewManager)
                || ((VideoViewManager)sender == m_liveVideoViewManager))
            {
                // Only the live manager reaches here. Motion starts only in PTZ mode and only
                // while the PTZ panel form is hidden.
                if (isPTZControl)                                           //if ptz control
                {
                    if (!m_ptzPanelfrm.Visible)
                    {
                        // Up and down use the tilt speed, and all horizontal and diagonal moves
                        // use the pan speed. Zoom starts with its last argument true, and StopPTZ
                        // later sends false to end it.
                        switch (this.m_currentLivePTZCursorType)
                        {
                            case PTZCursorType.Top:
                                m_liveConnectionManager.SetPTZToADirection(sdkIndex, camIndex, PTZCursorType.Top, m_currentLivePTZTiltSpeed);
                                break;
                            case PTZCursorType.Down:
                                m_liveConnectionManager.SetPTZToADirection(sdkIndex, camIndex, PTZCursorType.Down, m_currentLivePTZTiltSpeed);
                                break;
                            case PTZCursorType.Left:
                                m_liveConnectionManager.SetPTZToADirection(sdkIndex, camIndex, PTZCursorType.Left, m_currentLivePTZPanSpeed);
                                break;
                            case PTZCursorType.Right:
                                m_liveConnectionManager.SetPTZToADirection(sdkIndex, camIndex, PTZCursorType.Right, m_currentLivePTZPanSpeed);
                                break;
                            case PTZCursorType.LeftUp:
                                m_liveConnectionManager.SetPTZToADirection(sdkIndex, camIndex, PTZCursorType.LeftUp, m_currentLivePTZPanSpeed);
                                break;
                            case PTZCursorType.LeftDown:
                                m_liveConnectionManager.SetPTZToADirection(sdkIndex, camIndex, PTZCursorType.LeftDown, m_currentLivePTZPanSpeed);
                                break;
                            case PTZCursorType.RightUp:
                                m_liveConnectionManager.SetPTZToADirection(sdkIndex, camIndex, PTZCursorType.RightUp, m_currentLivePTZPanSpeed);
                                break;
                            case PTZCursorType.RightDown:
                                m_liveConnectionManager.SetPTZToADirection(sdkIndex, camIndex, PTZCursorType.RightDown, m_currentLivePTZPanSpeed);
                                break;
                            case PTZCursorType.ZoomIn:
                                m_liveConnectionManager.SetPTZToZoomInOrOut(sdkIndex, camIndex, true, true);
                                break;
                            case PTZCursorType.ZoomOut:
                                m_liveConnectionManager.SetPTZToZoomInOrOut(sdkIndex, camIndex, false, true);
                                break;
                            default:
                                break;
                        }
                    }



                }

                //mark dragged SDK start
                this.m_draggedSDKInfo.isDraggingSDK = true;
                this.m_draggedSDKInfo.draggedSDKType = MainForm.SDKType.Live;
                this.m_draggedSDKInfo.draggedSDKIndex = sdkIndex;
                this.m_selectedSDKInfo.selectedSDKType = MainForm.SDKType.Live;
                this.m_selectedSDKInfo.selectedSDKIndex = sdkIndex;

                VideoViewXml.VideoView currentVideoView = this.m_liveVideoViewManager.GetCurrentVideoView();
                // Every panel whose SDK index matches is passed to the site matrix form; the loop
                // does not stop at the first match.
                for (int i = 0; i < currentVideoView.Count; i++)
                {
                    if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                    {
                        this.NoticeSiteMatrixFormSdkIsDragging(currentVideoView.VideoPanels[i]);
                    }
                }
            }

            // These steps run for every sender, after any zoom or PTZ handling.
            this.UpdateSelectedSiteInLiveSelectionTreeView(siteID, true);

            // CreatePTZControl runs before m_ptzPanelfrm is configured. The single-camera flag is
            // true only when the site reports exactly one camera.
            this.CreatePTZControl();

            GarraRex.Objects.SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);
            this.SetAuxNameForPTZForm(m_ptzPanelfrm, siteType);
            this.m_ptzPanelfrm.SetTxerType(
                this.m_siteTreeViewManager.GetTxerTypeBySiteID(siteID),
                this.m_siteTreeViewManager.GetMaxNumOfCam(siteID) == 1);
        }

        /// <summary>
        /// Sorts the pointer position into a PTZ zone on a 3×3 grid of thirds, using integer
        /// division. The middle row's centre cell is split at half the width: the left half zooms
        /// in and the right half zooms out. All bounds are strict, so a point on a border becomes
        /// None. For example, with width and height 300: (150, 50) is Top, (120, 150) is ZoomIn,
        /// (200, 150) is ZoomOut, and x = 100 is None. When the zone changes, the previous zone's
        /// motion is stopped before the new zone is stored.
        /// </summary>
        private void m_liveVideoViewManager_OnPTZHandlePositionChangedEvent(object sender, int sdkIndex, string siteID, int camIndex, int width, int height, short x, short y, bool isPTZStarted)
        {
            if (x > width / 3 && x < width * 2 / 3 && y > 0 && y < height / 3)              //top
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.Top)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.Top;
            }
            else if (x > width / 3 && x < width * 2 / 3 && y > height * 2 / 3 && y < height)  //down
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.Down)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.Down;
            }
            else if (x > 0 && x < width / 3 && y > height / 3 && y < height * 2 / 3)         //left
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.Left)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.Left;
            }
            else if (x > width * 2 / 3 && x < width && y > height / 3 && y < height * 2 / 3)  //right
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.Right)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.Right;
            }
            else if (x > 0 && x < width / 3 && y > 0 && y < height / 3 && GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 2, 0))       //left up
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.LeftUp)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.LeftUp;
            }
            else if (x > 0 && x < width / 3 && y > height * 2 / 3 && y < height && GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 2, 2))  //left down
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.LeftDown)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.LeftDown;
            }
            else if (x > width * 2 / 3 && x < width && y > 0 && y < height / 3 && GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 2, 1))        //right up
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.RightUp)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.RightUp;
            }
            else if (x > width * 2 / 3 && x < width && y > height * 2 / 3 && y < height && GetIsPTZFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 2, 3))        //right down
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.RightDown)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.RightDown;
            }
            else if (x > width / 3 && x < width / 2 && y > height / 3 && y < height * 2 / 3)       //zoom in
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.ZoomIn)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.ZoomIn;
            }
            else if (x > width / 2 && x < width * 2 / 3 && y > height / 3 && y < height * 2 / 3)       //zoom out
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.ZoomOut)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);
                }
                this.m_currentLivePTZCursorType = PTZCursorType.ZoomOut;
            }
            else                                                                //none
            {
                if (this.m_currentLivePTZCursorType != PTZCursorType.None)
                {
                    this.StopPTZ(siteID, camIndex, true, this.m_currentLivePTZCursorType, isPTZStarted);

                }
                this.m_currentLivePTZCursorType = PTZCursorType.None;
            }

            //if get ONVIF site, use temp ptz cursor,because ONVIF ptz cursor error
            if (m_siteTreeViewManager.GetIsONVIFSite(siteID))
            {
                if (this.m_currentLivePTZCursorType == PTZCursorType.None || (m_ptzPanelfrm != null && m_ptzPanelfrm.Visible))
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                else
                {
                    NewPTZCursor();
                    // The zone's enum value is used as an index into the array filled by
                    // NewPTZCursor, so each value must match the slot that holds its image. The
                    // check above keeps None from being used as an index.
                    this.Cursor = m_ptzCursor[(int)this.m_currentLivePTZCursorType];
                    return;
                }
            }
            else
            {
                if (this.m_currentLivePTZCursorType == PTZCursorType.None || (m_ptzPanelfrm != null && m_ptzPanelfrm.Visible))
                {
                    ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.Default);
                }
                else
                {
                    NewPTZCursor();
                    ((VideoViewManager)sender).SetCursor(sdkIndex, this.m_ptzCursor[(int)this.m_currentLivePTZCursorType]);
                }
            }

        }

        /// <summary>
        /// Builds the PTZ cursor images the first time they are needed and keeps them for later
        /// calls. The array has one slot fewer than PTZCursorType has values, and slots 0 to 9 are
        /// filled, so the enum needs at least eleven values or the last assignments throw.
        /// </summary>
        private void NewPTZCursor()
        {
            if (this.m_ptzCursor == null)
            {
                this.m_ptzCursor = new Cursor[Enum.GetValues(typeof(PTZCursorType)).Length - 1];
                m_ptzCursor[0] = new Cursor(VV.Properties.Resources.leftNew.GetHicon());
                m_ptzCursor[1] = new Cursor(VV.Properties.Resources.rightNew.GetHicon());
                m_ptzCursor[2] = new Cursor(VV.Properties.Resources.upNew.GetHicon());
                m_ptzCursor[3] = new Cursor(VV.Properties.Resources.downNew.GetHicon());
                m_ptzCursor[4] = new Cursor(VV.Properties.Resources.LeftUpNew.GetHicon());
                m_ptzCursor[5] = new Cursor(VV.Properties.Resources.leftDownNew.GetHicon());
                m_ptzCursor[6] = new Cursor(VV.Properties.Resources.RightUpNew.GetHicon());
                m_ptzCursor[7] = new Cursor(VV.Properties.Resources.RightDownNew.GetHicon());
                m_ptzCursor[8] = new Cursor(VV.Properties.Resources.zoomIn1.GetHicon());
                m_ptzCursor[9] = new Cursor(VV.Properties.Resources.ZoomOut1.GetHicon());
            }
        }

    #endregion ptz control

    #region securirty switch

        /// <summary>
        /// Shows the security switch state, but only for the site currently selected in the status
        /// manager. IDs are compared as integers, so "07" and "7" match, and a non-numeric ID
        /// throws here. When enabled, both the status button and the toolbar button are shown with
        /// the locked or opened image and tooltip. When disabled, both are hidden.
        /// </summary>
        private void UpdateSecuritySwitchStatus(string siteID, bool is_locked, bool is_enabled)
        {
            if (!string.IsNullOrEmpty(this.m_connectionStatusManager.SelectedSiteID)
                && !string.IsNullOrEmpty(siteID) 
                && Convert.ToInt32(this.m_connectionStatusManager.SelectedSiteID) == Convert.ToInt32(siteID))
            {
                if (is_enabled)
                {
                    this.securitySwitchStatusBtn.Visible = true;
                    this.toolStripButtonSiteSecuritySwitch.Visible = true;
                    
                    // The image list reads and image assignments happen under m_lockImage, so they
                    // are serialised with any other code that holds the same lock.
                    lock (m_lockImage)
                    {
                        if (is_locked)
                        {
                            this.securitySwitchStatusBtn.BackgroundImage = m_armDisarmAndSecuritySwitchImageList[8];
                            this.toolStripButtonSiteSecuritySwitch.Image = VV.Properties.Resources.Lock_gold_close_40x40;
                            this.controlToolTip.SetToolTip(this.securitySwitchStatusBtn, LangTranslator.Translate("Security switch: Locked"));
                            this.toolStripButtonSiteSecuritySwitch.ToolTipText = LangTranslator.Translate("Security switch: Locked");
                        }
                        else
                        {
                            this.securitySwitchStatusBtn.BackgroundImage = m_armDisarmAndSecuritySwitchImageList[7];
                            this.toolStripButtonSiteSecuritySwitch.Image = VV.Properties.Resources.Lock_gold_open_40x40;
                            this.controlToolTip.SetToolTip(this.securitySwitchStatusBtn, LangTranslator.Translate("Security switch: Opened"));
                            this.toolStripButtonSiteSecuritySwitch.ToolTipText = LangTranslator.Translate("Security switch: Opened");   
                        }
                    }

                }
                else
                {
                    securitySwitchStatusBtn.Visible = false;
                    this.toolStripButtonSiteSecuritySwitch.Visible = false;
                }
            }
        }

        /// <summary>
        /// Forwards a security switch change to UpdateSecuritySwitchStatus. uType and sdkIndex are
        /// not used, because the site ID alone decides whether the display changes.
        /// </summary>
        private void m_globalConnectionManager_OnSecuritySwtichStatusChangedEvent(object sender, GlobalConnectionManager.UnitTypes uType, int sdkIndex, string siteID, bool isLocked, bool is_enabled)
        {            
            UpdateSecuritySwitchStatus(siteID, isLocked, is_enabled);
        }


    #endregion
    }
}
