/*
 * Manages the main form's on-screen display settings. The POS text overlay values live in
 * m_POSOSDSetting and m_showPOSOSD, alongside flags for icons, analytic info, face panels and
 * event indicators drawn on video. LoadPOSSettings fills the POS values from the current user's
 * registry or from defaults. While the settings dialog is open, its events push each POS change at
 * once to the live, event and playback view managers; on OK, most other flags are compared with
 * their old values and only changed ones are applied, and SavePOSSettings then writes the POS
 * values back. The rest are menu handlers that find sites in the live and playback trees, merge
 * camera access rights and open search, remote video settings and site detail dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AxMeldeLin;
using CommonClass;
using FenriNia;
using System.IO;
using VideoViewXml;
using SiteManagementCtrl;
using ViewSelectionCtrl;
using ExpandablePanel;
using WeeklyScheduleGraphCtrl;
using SwitchCtrl;
using System.Configuration.Install;
using MelveTix;
using GlobalEventIndicatorCtrl;
using EventStatusCtrl;
using FootageExtractionCtrl;
using System.IO.Ports;
using VV.Face;
using ProjectGlobal;
using Microsoft.Win32;
using RemoteController;
namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        #region POS on screen setting

        /// <summary>
        /// Writes the POS overlay state under the POSSettings subkey of the per-user settings path.
        /// CreateSubKey opens the key or creates it, so the first save for a user also works. Any
        /// exception, including one from the popup save, is logged rather than thrown, and the
        /// in-memory values stay as they are.
        /// </summary>
        private void SavePOSSettings()
        {
            try
            {
                SavePopUpSettings();//I keep popup settings here because you can only access POS setting in VV.
                // The registry uses the backslash as its path separator, which is what
                // DirectorySeparatorChar gives on Windows.
                string registrySubPath = Global.SETTINGS_REGISTRY_PATH + Path.DirectorySeparatorChar + "POSSettings";
                using (RegistryKey myKey = Registry.CurrentUser.CreateSubKey(registrySubPath))
                {
                    if (myKey != null)
                    {
                        // The enable flag is stored as the literal text "true" or "false", which
                        // LoadPOSSettings compares against exactly.
                        myKey.SetValue("POSEnable", m_showPOSOSD ? "true" : "false");
                        // Each array entry is stored as a decimal string rather than a DWORD, and
                        // LoadPOSSettings parses it back with Convert.ToInt32. The value names
                        // written here must match the names read there.
                        myKey.SetValue("FontColor", m_POSOSDSetting[POS_FONT_COLOT_INDEX].ToString(), RegistryValueKind.String);
                        myKey.SetValue("FontSize", m_POSOSDSetting[POS_FONT_SIZE].ToString(), RegistryValueKind.String);
                        myKey.SetValue("Transparent", m_POSOSDSetting[POS_TRANSPARENT_INDEX].ToString(), RegistryValueKind.String);
                        myKey.SetValue("Region", m_POSOSDSetting[POS_REGION_INDEX].ToString(), RegistryValueKind.String);
                        myKey.SetValue("TimeOut", m_POSOSDSetting[POS_TIMEOUT_INDEX].ToString(), RegistryValueKind.String);
                        myKey.SetValue("POSShowBg", m_POSOSDSetting[POS_SHOW_BG_INDEX].ToString(), RegistryValueKind.String);
                        myKey.SetValue("POSShowOnSnapshot", m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX].ToString(), RegistryValueKind.String);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// Fills m_POSOSDSetting and m_showPOSOSD from the POSSettings key, opened read-only. If
        /// the key is missing, the else branch sets the full set of defaults; if the key exists but
        /// one value is missing, only that value falls back to its default. There is no try block
        /// here, so a stored value that Convert.ToInt32 cannot parse throws to the caller.
        /// </summary>
        private void LoadPOSSettings()
        {
            string registrySubPath = Global.SETTINGS_REGISTRY_PATH + Path.DirectorySeparatorChar + "POSSettings";
            using (RegistryKey myKey = Registry.CurrentUser.OpenSubKey(registrySubPath, false))
            {
                if (myKey != null)// update from registry key
                {
					// A missing value counts as enabled. Any stored text other than exactly
					// "true", "True" for example, turns the overlay off.
					if (myKey.GetValue("POSEnable", "true").ToString() == "true")
                    {
                        m_showPOSOSD = true;
                    }
                    else
                    {
                        m_showPOSOSD = false;
                    }//end if "POSEnable"
                    // The color default is passed as a string and the other defaults as boxed
                    // ints; Convert.ToInt32 accepts both. A stored value comes back as the string
                    // SavePOSSettings wrote, so "3" becomes 3.
                    m_POSOSDSetting[POS_FONT_COLOT_INDEX]= Convert.ToInt32(myKey.GetValue("FontColor", ((int)VV.POSTextWindow.TextColor.YELLOW).ToString()));
                    m_POSOSDSetting[POS_FONT_SIZE]=Convert.ToInt32(myKey.GetValue("FontSize", ((int)VV.POSTextWindow.FontSize.Medium)));
                    m_POSOSDSetting[POS_TRANSPARENT_INDEX]=Convert.ToInt32(myKey.GetValue("Transparent", ((int)VV.POSTextWindow.TransparentStatus.Translucent)));
                    m_POSOSDSetting[POS_REGION_INDEX]=Convert.ToInt32(myKey.GetValue("Region", ((int)VV.POSTextWindow.ShowRegion.BottomLeft)));
                    m_POSOSDSetting[POS_TIMEOUT_INDEX]=Convert.ToInt32(myKey.GetValue("TimeOut", ((int)VV.POSTextWindow.MessageTimeOut._5)));
                    m_POSOSDSetting[POS_SHOW_BG_INDEX]=Convert.ToInt32(myKey.GetValue("POSShowBg", ((int)VV.POSTextWindow.Background.Black)));
                    m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX]=Convert.ToInt32(myKey.GetValue("POSShowOnSnapshot", ((int)VV.POSTextWindow.ShowOnSnapshot.Disable)));
                }//end if myKey
                else
                {
                    // These defaults match the per-value defaults in the branch above. A user with
                    // no key and a user with an empty key therefore see the same overlay.
                    m_showPOSOSD = true;
                    m_POSOSDSetting[POS_FONT_COLOT_INDEX] = ((int)VV.POSTextWindow.TextColor.YELLOW);
                    m_POSOSDSetting[POS_FONT_SIZE] = ((int)VV.POSTextWindow.FontSize.Medium);
                    m_POSOSDSetting[POS_TRANSPARENT_INDEX] = ((int)VV.POSTextWindow.TransparentStatus.Translucent);
                    m_POSOSDSetting[POS_REGION_INDEX] = ((int)VV.POSTextWindow.ShowRegion.BottomLeft);
                    m_POSOSDSetting[POS_TIMEOUT_INDEX] = ((int)VV.POSTextWindow.MessageTimeOut._5);
                    m_POSOSDSetting[POS_SHOW_BG_INDEX] = ((int)VV.POSTextWindow.Background.Black);
                    m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX] = ((int)VV.POSTextWindow.ShowOnSnapshot.Disable);
                }
            }//end using myKey
        }//end function LoadPOSSettings

        /// <summary>
        /// Opens the on-screen settings dialog modally, seeded with the current state. POS changes
        /// take effect while the dialog is still open, through its events; all other options are
        /// applied only after OK. A change to face display needs a restart, which runs after the
        /// dialog has been disposed.
        /// </summary>
        private void pOSOnScreenSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Set by any change to face display or face mode. It is read after the using block, so
            // the restart happens once the dialog is gone.
            bool isFaceSettingChanged = false;
            using (OnScreenSettingsForm onTextWindowSettingsForm = new OnScreenSettingsForm(m_liveFacePanelManagerList, m_playbackFacePanelManagerList))
            {
                // These handlers write each change into m_POSOSDSetting and all three view
                // managers as soon as the dialog raises it. POS changes are therefore previewed
                // live, and pressing Cancel does not undo them.
                onTextWindowSettingsForm.OnOSDEnable += new OnScreenSettingsForm.OSDEnable(onScreenSettingsForm_OnOSDEnable);
                onTextWindowSettingsForm.OnOSDFontColorChanged += new OnScreenSettingsForm.OSDFontColorChanged(onScreenSettingsForm_OnOSDFontColorChanged);
                onTextWindowSettingsForm.OnOSDFontSizeChanged += new OnScreenSettingsForm.OSDFontSizeChanged(onScreenSettingsForm_OnOSDFontSizeChanged);
                onTextWindowSettingsForm.OnOSDMessageTimeOutValueChangedEvent += new OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent(onScreenSettingsForm_OnOSDMessageTimeOutValueChangedEvent);
                onTextWindowSettingsForm.OnOSDRegionChanged += new OnScreenSettingsForm.OSDRegionChanged(onScreenSettingsForm_OnOSDRegionChanged);
                onTextWindowSettingsForm.OnOSDTransparentValueChangeEvent += new OnScreenSettingsForm.OSDTransparentValueChangeEvent(onScreenSettingsForm_OnOSDTransparentValueChangeEvent);
                onTextWindowSettingsForm.OnShowFaceModeChangedEvent += new OnScreenSettingsForm.ShowFaceModeChangedEvent(onScreenSettingsForm_OnShowFaceModeChangedEvent);
                onTextWindowSettingsForm.OnShowFaceModeChangedEventForPlayback += new OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback(onScreenSettingsForm_OnShowFaceModeChangedEventForPlayback);
                onTextWindowSettingsForm.OnOSDBgTransparentValueChangeEvent += new OnScreenSettingsForm.OSDBgTransparentValueChangeEvent(onScreenSettingsForm_OnOSDBgTransparentValueChangeEvent);
                onTextWindowSettingsForm.OnOSDShowOnSnapshotValueChangeEvent += new OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent(onScreenSettingsForm_OnOSDShowOnSnapshotValueChangeEvent);
                onTextWindowSettingsForm.SetEnable(m_showPOSOSD);
                onTextWindowSettingsForm.SetColor(m_POSOSDSetting[POS_FONT_COLOT_INDEX]);
                onTextWindowSettingsForm.SetFontSize(m_POSOSDSetting[POS_FONT_SIZE]);
                onTextWindowSettingsForm.SetTransparentValue(m_POSOSDSetting[POS_TRANSPARENT_INDEX]);
                onTextWindowSettingsForm.SetRegion(m_POSOSDSetting[POS_REGION_INDEX]);
                onTextWindowSettingsForm.SetTimeOut(m_POSOSDSetting[POS_TIMEOUT_INDEX]);
                // The dialog takes booleans for the background and the snapshot options, so each
                // stored int is compared against one enum value. Black means the background box is
                // shown, and Enable means POS text appears on snapshots.
                onTextWindowSettingsForm.SetEnablePosBg(m_POSOSDSetting[POS_SHOW_BG_INDEX] == (int)VV.POSTextWindow.Background.Black);
                onTextWindowSettingsForm.SetEnableShowPosOnSnapshot(m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX] == (int)VV.POSTextWindow.ShowOnSnapshot.Enable);
                onTextWindowSettingsForm.UpdateGUI();
                onTextWindowSettingsForm.EnableTextShowOnScreen = this.m_enableShowTextOnScreen;
                // Translates the SDK text color into the dialog's enum. A value not listed here
                // leaves the dialog with its own initial color.
                switch (m_currentVideoDisplayTextColor)
                {
                    case SDKContainer.VideoDisplayTextColor.Black: onTextWindowSettingsForm.SetTextColor(OnScreenSettingsForm.TextColor.BLACK); break;
                    case SDKContainer.VideoDisplayTextColor.Blue: onTextWindowSettingsForm.SetTextColor(OnScreenSettingsForm.TextColor.BLUE); break;
                    case SDKContainer.VideoDisplayTextColor.Green: onTextWindowSettingsForm.SetTextColor(OnScreenSettingsForm.TextColor.GREEN); break;
                    case SDKContainer.VideoDisplayTextColor.None: onTextWindowSettingsForm.SetTextColor(OnScreenSettingsForm.TextColor.NILL); break;
                    case SDKContainer.VideoDisplayTextColor.Red: onTextWindowSettingsForm.SetTextColor(OnScreenSettingsForm.TextColor.RED); break;
                    case SDKContainer.VideoDisplayTextColor.White: onTextWindowSettingsForm.SetTextColor(OnScreenSettingsForm.TextColor.WHITE); break;
                    case SDKContainer.VideoDisplayTextColor.Yellow: onTextWindowSettingsForm.SetTextColor(OnScreenSettingsForm.TextColor.YELLOW); break;
                }
                // choice starts at the current color. A dialog color with no case below therefore
                // keeps the current color and counts as no change.
                SDKContainer.VideoDisplayTextColor choice = m_currentVideoDisplayTextColor;

                // Analog PTZ
                onTextWindowSettingsForm.SetEnableAnalogPTZ(m_enableShowAnalogPTZIcon);

                // Digital Zoom
                onTextWindowSettingsForm.SetEnableDigitalPTZ(m_enableShowDigitalPTZIcon);

                // Recording Status
                onTextWindowSettingsForm.SetEnableRecordingStatusIcon(m_enableShowRecordingStatusIcon);

                // Image Capture
                onTextWindowSettingsForm.SetEnableCaptureIcon(m_enableShowCaptureIcon);

                // Video Comment
                onTextWindowSettingsForm.SetEnableVideoCommentIcon(m_enableVideoCommentIcon);

                //Spot Control
                onTextWindowSettingsForm.SetEnableSpotControlIcon(m_enableSpotControlIcon);

                onTextWindowSettingsForm.SetEnableAnalyticInfoOnVideo(m_enableAnalyticInfoOnVideo);

                // face on live video
                onTextWindowSettingsForm.SetEnableFaceOnVideo(m_enableShowFaceOnLiveVideo);

                // face on playback video
                onTextWindowSettingsForm.SetEnableFaceOnVideoForPlayback(m_enableShowFaceOnPlaybackVideo);

                // face on video mode
                onTextWindowSettingsForm.SetFaceOnVideoMode(m_liveFacePanelMangerMode);

                // face on video mode
                onTextWindowSettingsForm.SetFaceOnVideoModeForPlayback(m_playbackFacePanelMangerMode);                

                // extra info on video
                onTextWindowSettingsForm.SetEnableExtraInfoOnVideo(m_enableShowExtraDebugOnVideo);

                //trigger analytic
                onTextWindowSettingsForm.SetEnableShowOnlyTriggerOnVideo(m_enableShowOnlyTriggerOnVideo);

                //subtype
                onTextWindowSettingsForm.SetEnableShowSubtypeOnVideo(m_enableShowSubtypeOnVideo);

                //event setting on video
                onTextWindowSettingsForm.SetEnableShowEventIconOnVideo(m_enableShowEventIconOnVideo);

                //event setting on video
                onTextWindowSettingsForm.SetEnableEventFlashingOnVideo(m_enableEventFlashingOnVideo);

                // Everything in this branch runs only on OK; the POS values were already applied
                // through the events above.
                if (onTextWindowSettingsForm.ShowDialog(this) == DialogResult.OK)
                {
                    switch (onTextWindowSettingsForm.GetTextColor())
                    {
                            case OnScreenSettingsForm.TextColor.BLACK: choice = SDKContainer.VideoDisplayTextColor.Black;break;
                            case OnScreenSettingsForm.TextColor.BLUE: choice = SDKContainer.VideoDisplayTextColor.Blue; break;
                            // DEFAULT has no SDK counterpart and maps to Black, so choosing
                            // DEFAULT while the current color is Black counts as no change.
                            case OnScreenSettingsForm.TextColor.DEFAULT: choice = SDKContainer.VideoDisplayTextColor.Black; break;
                            case OnScreenSettingsForm.TextColor.GREEN: choice = SDKContainer.VideoDisplayTextColor.Green; break;
                            case OnScreenSettingsForm.TextColor.NILL: choice = SDKContainer.VideoDisplayTextColor.None; break;
                            case OnScreenSettingsForm.TextColor.RED: choice = SDKContainer.VideoDisplayTextColor.Red; break;
                            case OnScreenSettingsForm.TextColor.WHITE: choice = SDKContainer.VideoDisplayTextColor.White; break;
                            case OnScreenSettingsForm.TextColor.YELLOW: choice = SDKContainer.VideoDisplayTextColor.Yellow; break;
                    }

                    // A color change applies the dialog's text-on-screen flag and redraws at once
                    // if the flag is on. The same flag is also applied and redrawn unconditionally
                    // near the end of this branch, so it follows the dialog even without a color
                    // change.
                    if (choice != m_currentVideoDisplayTextColor)
                    {
                        this.m_currentVideoDisplayTextColor = choice;
                        m_enableShowTextOnScreen = onTextWindowSettingsForm.EnableTextShowOnScreen;
                        if (onTextWindowSettingsForm.EnableTextShowOnScreen)
                        {
                            UpdateDisplayTextOnTheVideo();
                        }
                    }

                    // PTZ
                    if (onTextWindowSettingsForm.GetEnableAnalogPTZ() != m_enableShowAnalogPTZIcon)
                    {
                        m_enableShowAnalogPTZIcon = !m_enableShowAnalogPTZIcon;
                        // The second argument is false for the analog icon here and true for the
                        // digital zoom icon below.
                        SetPTZDisplayEnableSetting(m_enableShowAnalogPTZIcon, false);
                        UpdateShowingAnalogPTZIcon();
                    }

                    // Digital Zoom
                    if (onTextWindowSettingsForm.GetEnableDigitalPTZ() != m_enableShowDigitalPTZIcon)
                    {
                        m_enableShowDigitalPTZIcon = !m_enableShowDigitalPTZIcon;
                        SetPTZDisplayEnableSetting(m_enableShowDigitalPTZIcon,true);
                        UpdateShowingDigitalPTZIcon();
                    }

                    // Recording Status
                    if (onTextWindowSettingsForm.GetEnableRecordingStatusIcon() != m_enableShowRecordingStatusIcon)
                    {
                        m_enableShowRecordingStatusIcon = !m_enableShowRecordingStatusIcon;
                        UpdateShowingRecordingStatusIcon();
                    }

                    // Image Capture
                    if (onTextWindowSettingsForm.GetEnableCaptureIcon() != m_enableShowCaptureIcon)
                    {
                        m_enableShowCaptureIcon = !m_enableShowCaptureIcon;
                        UpdateShowingCaptureIcon();
                    }

                    // Video Comment
                    if (onTextWindowSettingsForm.GetEnableVideoCommentIcon() != m_enableVideoCommentIcon)
                    {
                        m_enableVideoCommentIcon = !m_enableVideoCommentIcon;
                        UpdateShowingVideoCommentIcon();
                    }

                    //Spot Control
                    if (onTextWindowSettingsForm.GetEnableSpotControlIcon() != m_enableSpotControlIcon)
                    {
                        m_enableSpotControlIcon = !m_enableSpotControlIcon;
                        UpdateShowingSpotControlIcon();
                    }

                     //Analytic Info On Video
                    if (onTextWindowSettingsForm.GetEnableAnalyticInfoOnVideo() != m_enableAnalyticInfoOnVideo)
                    {
                        m_enableAnalyticInfoOnVideo = !m_enableAnalyticInfoOnVideo;
                        UpdateShowingAnalyticInfoOnVideo();
                    }

                    if (onTextWindowSettingsForm.GetEnableExtraInfoOnVideo() != m_enableShowExtraDebugOnVideo)
                    {
                        m_enableShowExtraDebugOnVideo = !m_enableShowExtraDebugOnVideo;
                        UpdateShowExtraInfoOnVideo();
                    }
                    // The trigger-only flag is passed to the same analytic-info update, so a
                    // change to it reuses UpdateShowingAnalyticInfoOnVideo.
                    if (onTextWindowSettingsForm.GetEnableShowOnlyTriggerOnVideo() != m_enableShowOnlyTriggerOnVideo)
                    {
                        m_enableShowOnlyTriggerOnVideo = !m_enableShowOnlyTriggerOnVideo;
                        UpdateShowingAnalyticInfoOnVideo();
                    }
                    if (onTextWindowSettingsForm.GetEnableShowSubtypeOnVideo() != m_enableShowSubtypeOnVideo)
                    {
                        // This reads the dialog value directly instead of negating the stored
                        // flag; for a bool that differs, both give the same result.
                        m_enableShowSubtypeOnVideo = onTextWindowSettingsForm.GetEnableShowSubtypeOnVideo();
                        UpdateShowSubtypeOnVideo();
                    }

                    // show face live video
                    if (onTextWindowSettingsForm.GetEnableFaceOnVideo() != m_enableShowFaceOnLiveVideo)
                    {
                        // Face display flags are applied to the views now, and they also mark the
                        // settings for the restart below.
                        m_enableShowFaceOnLiveVideo = !m_enableShowFaceOnLiveVideo;
                        UpdateShowingFaceInfoOnVideo();
                        isFaceSettingChanged = true;
                    }

                    // show face on playback video
                    if (onTextWindowSettingsForm.GetEnableFaceOnVideoForPlayback() != m_enableShowFaceOnPlaybackVideo)
                    {
                        m_enableShowFaceOnPlaybackVideo = !m_enableShowFaceOnPlaybackVideo;
                        UpdateShowingFaceInfoOnVideoForPlayback();
                        isFaceSettingChanged = true;
                    }

                    // face on video mode changed for live
                    if (onTextWindowSettingsForm.GetFaceOnVideoMode() != m_liveFacePanelMangerMode)
                    {
                        // A mode change is stored without any update call; its only other effect
                        // here is to trigger the restart below.
                        m_liveFacePanelMangerMode = onTextWindowSettingsForm.GetFaceOnVideoMode();
                        isFaceSettingChanged = true;
                    }

                    // face on video mode changed for playback
                    if (onTextWindowSettingsForm.GetFaceOnVideoModeForPlayback() != m_playbackFacePanelMangerMode)
                    {
                        m_playbackFacePanelMangerMode = onTextWindowSettingsForm.GetFaceOnVideoModeForPlayback();
                        isFaceSettingChanged = true;
                    }

                    //event setting on video
                    if (onTextWindowSettingsForm.GetEnableShowEventIconOnVideo() != m_enableShowEventIconOnVideo)
                    {
                        m_enableShowEventIconOnVideo = onTextWindowSettingsForm.GetEnableShowEventIconOnVideo();
                        // Both event flags go through one update that sends both values. If both
                        // flags change, it is called twice, and the second call carries the final
                        // pair.
                        UpdateEventSettingOnVideo();
                    }
                    if (onTextWindowSettingsForm.GetEnableEventFlashingOnVideo() != m_enableEventFlashingOnVideo)
                    {
                        m_enableEventFlashingOnVideo = onTextWindowSettingsForm.GetEnableEventFlashingOnVideo();
                        UpdateEventSettingOnVideo();
                    }
                   
                    

                    // Applied on every OK, whether or not the color changed, followed by a redraw
                    // and a full settings save.
                    m_enableShowTextOnScreen = onTextWindowSettingsForm.EnableTextShowOnScreen;
                    UpdateDisplayTextOnTheVideo();
                    SaveSettings();
                }
                // Runs on both OK and Cancel, because the dialog's events have already changed
                // m_POSOSDSetting. Closing with Cancel therefore still persists any POS changes
                // made in the dialog.
                SavePOSSettings();
            }

            // Settings are saved again before the restart so the face changes survive it. The flag
            // can only be set inside the OK branch, so a cancelled dialog never reaches this
            // block.
            if (isFaceSettingChanged)
            {
                SaveSettings();
                ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Restart is needed to change the update!"), LangTranslationLib.LangTranslator.Translate("Update"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                RestartApplication();
            }
        }

        private void onScreenSettingsForm_OnShowFaceModeChangedEventForPlayback(object sender, PlaybackFacePanelManager.Modes mode)
        {

        }

        /// <summary>
        /// Each POS handler follows the same order: it stores the value in m_POSOSDSetting, then
        /// pushes that entry to the live, event and playback view managers. The array therefore
        /// always matches what the views were last given, and it is what SavePOSSettings writes.
        /// </summary>
        private void onScreenSettingsForm_OnOSDShowOnSnapshotValueChangeEvent(object sender, int value)
        {
            m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX] = value;
            m_liveVideoViewManager.SetOSDShowOnSnapshotValue(m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX]);
            m_eventVideoViewManager.SetOSDShowOnSnapshotValue(m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX]);
            m_playbackViewManager.SetOSDShowOnSnapshotValue(m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX]);
        }

        private void onScreenSettingsForm_OnOSDBgTransparentValueChangeEvent(object sender, int value)
        {
            m_POSOSDSetting[POS_SHOW_BG_INDEX] = value;
            m_liveVideoViewManager.SetOSDBgTransparancyValue(m_POSOSDSetting[POS_SHOW_BG_INDEX]);
            m_eventVideoViewManager.SetOSDBgTransparancyValue(m_POSOSDSetting[POS_SHOW_BG_INDEX]);
            m_playbackViewManager.SetOSDBgTransparancyValue(m_POSOSDSetting[POS_SHOW_BG_INDEX]);
        }


        private void onScreenSettingsForm_OnShowFaceModeChangedEvent(object sender, LiveFacePanelManager.Modes mode)
        {

        }

        /// <summary>
        /// Sends both analytic flags together to all three view managers, so this one method serves
        /// a change to either flag.
        /// </summary>
        private void UpdateShowingAnalyticInfoOnVideo()
        {
            m_liveVideoViewManager.SetShowAnalyticInfoOnVideo(m_enableAnalyticInfoOnVideo, m_enableShowOnlyTriggerOnVideo);
            m_eventVideoViewManager.SetShowAnalyticInfoOnVideo(m_enableAnalyticInfoOnVideo, m_enableShowOnlyTriggerOnVideo);
            m_playbackViewManager.SetShowAnalyticInfoOnVideo(m_enableAnalyticInfoOnVideo, m_enableShowOnlyTriggerOnVideo);
        }

        /// <summary>
        /// Pushes both event flags to the three view managers. The global event indicator and the
        /// status panel's menu bar receive the flashing flag only.
        /// </summary>
        private void UpdateEventSettingOnVideo()
        {
            m_liveVideoViewManager.SetOSDEventSetting(m_enableShowEventIconOnVideo, m_enableEventFlashingOnVideo);
            m_eventVideoViewManager.SetOSDEventSetting(m_enableShowEventIconOnVideo, m_enableEventFlashingOnVideo);
            m_playbackViewManager.SetOSDEventSetting(m_enableShowEventIconOnVideo, m_enableEventFlashingOnVideo);
            globalEventIndicatorCtrl.SetNeedToFlashEventIcon(m_enableEventFlashingOnVideo);
            globalEventStatusExpandablePanelCtrl.SetFlashingMenuBarColor(m_enableEventFlashingOnVideo);
        }

        /// <summary>
        /// The extra-info flag becomes the object debug info setting in all three view managers.
        /// </summary>
        private void UpdateShowExtraInfoOnVideo()
        {
            m_liveVideoViewManager.SetShowObjectDebugInfoOnVideo(m_enableShowExtraDebugOnVideo);
            m_eventVideoViewManager.SetShowObjectDebugInfoOnVideo(m_enableShowExtraDebugOnVideo);
            m_playbackViewManager.SetShowObjectDebugInfoOnVideo(m_enableShowExtraDebugOnVideo);
        }

        private void UpdateShowSubtypeOnVideo()
        {
            m_liveVideoViewManager.SetShowSubtypeOnVideo(m_enableShowSubtypeOnVideo);
            m_eventVideoViewManager.SetShowSubtypeOnVideo(m_enableShowSubtypeOnVideo);
            m_playbackViewManager.SetShowSubtypeOnVideo(m_enableShowSubtypeOnVideo);
        }

        /// <summary>
        /// The live and event views get the live face flag; playback is handled by
        /// UpdateShowingFaceInfoOnVideoForPlayback. The bottom face panel is visible only when the
        /// flag is on and the live mode is BottomPanel; any other combination hides it.
        /// </summary>
        private void UpdateShowingFaceInfoOnVideo()
        {
            m_liveVideoViewManager.SetShowFaceOnVideo(m_enableShowFaceOnLiveVideo);
            m_eventVideoViewManager.SetShowFaceOnVideo(m_enableShowFaceOnLiveVideo);

                if (m_enableShowFaceOnLiveVideo && m_liveFacePanelMangerMode == LiveFacePanelManager.Modes.BottomPanel)
                {
                    m_liveFaceBottomPanel.Visible = true;
                    // The size-changed handler is called directly, with null EventArgs, to lay out
                    // the panel that has just become visible.
                    liveFaceParentPanel_SizeChanged(this, null);
                }
                else
                {
                    m_liveFaceBottomPanel.Visible = false;
                }
        }

        /// <summary>
        /// Shows or hides only the playback bottom panel, by the same rule as the live one. No view
        /// manager is told about the change here.
        /// </summary>
        private void UpdateShowingFaceInfoOnVideoForPlayback()
        {
            if (m_enableShowFaceOnPlaybackVideo && m_playbackFacePanelMangerMode == PlaybackFacePanelManager.Modes.BottomPanel)
            {
                m_playbackFaceBottomPanel.Visible = true;
                playbackFaceParentPanel_SizeChanged(this, null);
            }
            else
            {
                m_playbackFaceBottomPanel.Visible = false;
            }
        }

        /// <summary>
        /// Turning the icon on reloads recording info for every currently connected site, one call
        /// per site. Turning it off only resets the live view's recording icons; neither the event
        /// nor the playback view manager is called.
        /// </summary>
        private void UpdateShowingRecordingStatusIcon()
        {
            if (m_enableShowRecordingStatusIcon)
            {
                List<string> connectedSites = m_globalConnectionManager.GetAllConnectedSites();
                for (int i = 0; i < connectedSites.Count; i++)
                {
                    m_globalConnectionManager.LoadRecordingInfo(connectedSites[i]);
                }
            }
            else
            {
                m_liveVideoViewManager.ResetRecIcon();
            }
        }

        /// <summary>
        /// Spot control is set on the live and event views only; the playback view manager is not
        /// called.
        /// </summary>
        private void UpdateShowingSpotControlIcon()
        {
            m_liveVideoViewManager.SetShowSpotControlIcon(m_enableSpotControlIcon);
            m_eventVideoViewManager.SetShowSpotControlIcon(m_enableSpotControlIcon);
        }

        private void UpdateShowingVideoCommentIcon()
        {
            // Both turning the icon on and turning it off are pushed to the views.
            m_liveVideoViewManager.SetShowVideoCommentIcon(m_enableVideoCommentIcon);
            m_eventVideoViewManager.SetShowVideoCommentIcon(m_enableVideoCommentIcon);
            m_playbackViewManager.SetShowVideoCommentIcon(m_enableVideoCommentIcon);
        }

        /// <summary>
        /// The playback view manager takes the flag through SetEnableCapture rather than
        /// SetShowCaptureIcon.
        /// </summary>
        private void UpdateShowingCaptureIcon()
        {
            m_liveVideoViewManager.SetShowCaptureIcon(m_enableShowCaptureIcon);
            m_eventVideoViewManager.SetShowCaptureIcon(m_enableShowCaptureIcon);
            m_playbackViewManager.SetEnableCapture(m_enableShowCaptureIcon);
        }

        #endregion POS on screen setting

        private void onScreenSettingsForm_OnOSDTransparentValueChangeEvent(object sender, int value)
        {
            m_POSOSDSetting[POS_TRANSPARENT_INDEX] = value;
            m_liveVideoViewManager.SetOSDTransparancyValue(m_POSOSDSetting[POS_TRANSPARENT_INDEX]);
            m_eventVideoViewManager.SetOSDTransparancyValue(m_POSOSDSetting[POS_TRANSPARENT_INDEX]);
            m_playbackViewManager.SetOSDTransparancyValue(m_POSOSDSetting[POS_TRANSPARENT_INDEX]);
        }
        private void onScreenSettingsForm_OnOSDRegionChanged(object sender, int region)
        {
            m_POSOSDSetting[POS_REGION_INDEX] = region;
            m_liveVideoViewManager.SetOSDTextRegion(m_POSOSDSetting[POS_REGION_INDEX]);
            m_eventVideoViewManager.SetOSDTextRegion(m_POSOSDSetting[POS_REGION_INDEX]);
            m_playbackViewManager.SetOSDTextRegion(m_POSOSDSetting[POS_REGION_INDEX]);
        }
        private void onScreenSettingsForm_OnOSDMessageTimeOutValueChangedEvent(object sender, int timeOut)
        {
            m_POSOSDSetting[POS_TIMEOUT_INDEX] = timeOut;
            m_liveVideoViewManager.SetOSDMessageTimeOut(m_POSOSDSetting[POS_TIMEOUT_INDEX]);
            m_eventVideoViewManager.SetOSDMessageTimeOut(m_POSOSDSetting[POS_TIMEOUT_INDEX]);
            m_playbackViewManager.SetOSDMessageTimeOut(m_POSOSDSetting[POS_TIMEOUT_INDEX]);
        }
        private void onScreenSettingsForm_OnOSDFontSizeChanged(object sender, int size)
        {
            m_POSOSDSetting[POS_FONT_SIZE] = size;
            m_liveVideoViewManager.SetOSDFontSize(m_POSOSDSetting[POS_FONT_SIZE]);
            m_eventVideoViewManager.SetOSDFontSize(m_POSOSDSetting[POS_FONT_SIZE]);
            m_playbackViewManager.SetOSDFontSize(m_POSOSDSetting[POS_FONT_SIZE]);
        }
        private void onScreenSettingsForm_OnOSDFontColorChanged(object sender, int color)
        {            
            m_POSOSDSetting[POS_FONT_COLOT_INDEX] = color;
            m_liveVideoViewManager.SetOSDColor(m_POSOSDSetting[POS_FONT_COLOT_INDEX]);
            m_eventVideoViewManager.SetOSDColor(m_POSOSDSetting[POS_FONT_COLOT_INDEX]);
            m_playbackViewManager.SetOSDColor(m_POSOSDSetting[POS_FONT_COLOT_INDEX]);
        }
        /// <summary>
        /// Turns the POS overlay on or off in all three views. m_showPOSOSD is the value
        /// SavePOSSettings writes as POSEnable.
        /// </summary>
        private void onScreenSettingsForm_OnOSDEnable(object sender, bool isEnable)
        {
            m_showPOSOSD = isEnable;
            m_liveVideoViewManager.SetOSDEnable(m_showPOSOSD);
            m_eventVideoViewManager.SetOSDEnable(m_showPOSOSD);
            m_playbackViewManager.SetOSDEnable(m_showPOSOSD);
        }

        #region [VMS PlaybackViewServer]
        /// <summary>
        /// Opens playback search for the camera selected in the live or event view. The connection
        /// manager comes from GetManagerBySelectedSDKInfo, and site and camera are read from it.
        /// The playback tree is then moved to that site before the log load starts for that site
        /// and camera.
        /// </summary>
        private void searchDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_isShowInPlaybackViewRequired = true;
            ConnectionManager connectionManager = null;
            VideoViewManager videoViewManager = null;
            GetManagerBySelectedSDKInfo(out videoViewManager, out connectionManager);
            string siteID = "";
            int camID = 0;            
            // siteID and camID start as empty and 0 and keep those values if the lookup does not
            // set them. An empty siteID leaves the playback tree selection unchanged.
            connectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camID);
            m_playbackViewManager.SelectSearchOption(true, camID);
            UpdateSelectedSiteInPlaybackSelectionTreeView(siteID);
            m_playbackViewManager.StartLoadLog(siteID, camID);
        }
        /// <summary>
        /// Combines the site's camera rights with the user's camera mask, so an entry stays true
        /// only if both are true. Example: site [true, true, false] and user [true, false, true]
        /// give [true, false, false]. The loop writes into, and returns, the array from
        /// GetCameraAccessRight. If either array is null, a fresh all-false array of
        /// Global.MAX_NUM_OF_CAMERA entries is returned, denying every camera.
        /// </summary>
        private bool[] GetGlobalSiteCamAccessRight(string siteID)
        {
            bool[] siteRight = m_siteTreeViewManager.GetCameraAccessRight(siteID);
            bool[] userRight = m_siteUserControlRights.GetCamMask(siteID);
            if (userRight != null && siteRight != null)
            {
                // The loop runs over the site array's length and reads the user mask at the same
                // index, so the mask needs at least that many entries.
                for (int i = 0; i < siteRight.Length; i++)
                {
                    if (siteRight[i] && !userRight[i])
                    {
                        siteRight[i] = false;
                    }
                }
                return siteRight;
            }
            return new bool[Global.MAX_NUM_OF_CAMERA];
        }
        #endregion [VMS PlaybackViewServer]

        private void searchLiveSiteTreeViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSearchSite();
        }

        /// <summary>
        /// Top-most windows are disabled while the modal search dialog is open and re-enabled after
        /// it closes. The search form receives every site object from the site tree manager.
        /// </summary>
        private void ShowSearchSite()
        {
            DisableAllTopMost();
            using (SearchASiteForm frm = new SearchASiteForm(m_siteTreeViewManager.GetSiteObjs(), ""))
            {
                frm.OnSelectSiteEvent += new SearchASiteForm.SelectSiteEvent(frm_OnSelectSiteEvent);
                frm.ShowDialog(this);
            }
            EnableAllTopMost();
        }

        /// <summary>
        /// Selects the chosen site in the live tree as a manual pick, then calls the tree's
        /// double-click handler directly, as if the user had double-clicked that node.
        /// </summary>
        private void frm_OnSelectSiteEvent(object sender, string siteID)
        {
            UpdateSelectedSiteInLiveSelectionTreeView(siteID, true);
            liveSiteSelectionTreeViewTreeView_DoubleClick(this, null);
        }

        /// <summary>
        /// Scans the second-level nodes of the live tree and selects a node whose view ID equals
        /// siteID. When isManaulSite is false, a matching node for which GetIsSureRECSiteOrGroup is
        /// true is skipped. break leaves only the inner loop, so the scan continues in the next
        /// top-level node, where a later match replaces the selection. A null or empty siteID does
        /// nothing, and any exception is caught and ignored.
        /// </summary>
        private void UpdateSelectedSiteInLiveSelectionTreeView(string siteID, bool isManaulSite)
        {
            try
            {
                if (!string.IsNullOrEmpty(siteID))
                {
                    for (int i = 0; i < liveSiteSelectionTreeViewTreeView.Nodes.Count; i++)
                    {
                        for (int j = 0; j < liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes.Count; j++)
                        {
                            // Both IDs are compared as integers, so "007" and "7" match. A
                            // non-numeric ID throws in Convert.ToInt32 and ends the scan through
                            // the catch below.
                            if (Convert.ToInt32(m_siteTreeViewManager.GetVideoViewID(liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes[j].Tag)) == Convert.ToInt32(siteID))
                            {
                                if (!isManaulSite && m_siteTreeViewManager.GetIsSureRECSiteOrGroup(liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes[j].Tag))
                                {
                                    break;
                                }
                                else
                                {
                                    liveSiteSelectionTreeViewTreeView.SelectedNode = liveSiteSelectionTreeViewTreeView.Nodes[i].Nodes[j];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs the same search on the playback tree, one level deeper: sites sit under the
        /// children of the single root Nodes[0]. There is no manual-site check, and an empty tree
        /// or a failed conversion is swallowed by the catch.
        /// </summary>
        private void UpdateSelectedSiteInPlaybackSelectionTreeView(string siteID)
        {
            try
            {
                if (!string.IsNullOrEmpty(siteID))
                {
                    for (int i = 0; i < playbackViewListTreeView.Nodes[0].Nodes.Count; i++)
                    {
                        for (int j = 0; j < playbackViewListTreeView.Nodes[0].Nodes[i].Nodes.Count; j++)
                        {
                            if (Convert.ToInt32(m_siteTreeViewManager.GetVideoViewID(playbackViewListTreeView.Nodes[0].Nodes[i].Nodes[j].Tag)) == Convert.ToInt32(siteID))
                            {
                                playbackViewListTreeView.SelectedNode = playbackViewListTreeView.Nodes[0].Nodes[i].Nodes[j];
                                break;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        private void expandAllSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExpandAllNodesInSiteFolder();
        }

        /// <summary>
        /// Opens remote video settings for the camera selected in the event view, using the event
        /// connection manager.
        /// </summary>
        private void eventVideoSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowRemoteVideoSettings(m_eventConnectionManager);
        }

        /// <summary>
        /// The video settings (brightness, contrast and the like) of the selected camera of the
        /// live or the event view.
        /// </summary>
        private void ShowRemoteVideoSettings(ConnectionManager connectionManager)
        {
            // The form is created once and kept in m_remoteVideoSettingForm. Its handlers are
            // attached only here, so later openings reuse the form without duplicate
            // subscriptions. It is not disposed after ShowDialog, which lets the same instance be
            // shown again.
            if (m_remoteVideoSettingForm == null)
            {
                m_remoteVideoSettingForm = new RemoteVideoSettingsForm();
                m_remoteVideoSettingForm.OnSaveVideoSettingEvent += new RemoteVideoSettingsForm.SaveVideoSettingEvent(m_remoteVideoSettingForm_OnSaveVideoSettingEvent);
                m_remoteVideoSettingForm.OnVideoSettingChangedEvent += new RemoteVideoSettingsForm.VideoSettingChangedEvent(m_remoteVideoSettingForm_OnVideoSettingChangedEvent);
            }
            string siteID = "";
            int camID =0;
            connectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camID);
            m_remoteVideoSettingForm.SetSelectedSite(siteID, camID);

            // If the site is not found, an empty site name is shown.
            GarraRex.Objects.SiteObj site = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
            string camName = m_siteTreeViewManager.GetCameraName(siteID, camID);
            m_remoteVideoSettingForm.SetSelectedSiteName(site != null ? site.Name : string.Empty, camName);
            // The camera property request is sent before ShowDialog, which blocks until the form
            // closes.
            RequestExternalCamProperties(connectionManager, m_selectedSDKInfo.selectedSDKIndex, camID);
            DisableAllTopMost();
            m_remoteVideoSettingForm.ShowDialog(this);
            EnableAllTopMost();
        }

        /// <summary>
        /// Shows details of the site behind the camera selected in the event view; if no site
        /// matches, nothing is shown. Exceptions from the lookup or the dialog are logged, not
        /// thrown.
        /// </summary>
        private void viewEventSiteDetailMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GarraRex.Objects.SiteObj site = m_siteTreeViewManager.GetSiteObjectBySiteID(m_eventConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex));
                if (site != null)
                {
                    using (ViewSiteDetailForm viewSiteForm = new ViewSiteDetailForm(m_ic, site, m_siteTreeViewManager))
                    {
                        viewSiteForm.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
    }
}
