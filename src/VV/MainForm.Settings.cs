/*
 * Keeps the main window's user preferences in a per-user registry key, HKEY_CURRENT_USER under
 * Global.SETTINGS_REGISTRY_PATH. LoadSettings reads each named value with a default, converts it,
 * and stores it in form fields, in controls (menu check marks, tree row heights, the splitter,
 * combo boxes, the audio and alert indicator controls) and in one static field of
 * DialbackConnectionManager. SaveSettings writes the same names back, and BoolText produces the
 * exact flag text that the loader compares against. LoadOtherSettings reads the site map preview
 * flag on its own, because it needs m_siteMapViewerForm to exist. Each of the three methods
 * catches and logs its exceptions, so a bad value ends that pass without reaching the caller.
 */
using System;
using RemoteController;
using static VV.SDKContainer;
using WelroNo;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Resources;
using Microsoft.Win32;
using System.ServiceProcess;
using LangTranslationLib;
using MelveTix;
using LanreTia;
using CommonClass;
using CydeBex;
using SS;
using VideoViewXml;
using TalneRo;
using RenroVex;
using VV.Face;

namespace VV
{
    partial class MainForm
    {
        /// <summary>
        /// Reads the settings into fields and controls, so it must run after the designer controls
        /// it touches have been created and after m_maxNumOfCamAllowedInLiveViewBasedOnLicense is
        /// set. A missing value falls back to the default passed to GetValue. If the key itself is
        /// missing, nothing is read from it and the fields keep their earlier values, but the two
        /// PTZ display flags at the end are still loaded.
        /// </summary>
        private void LoadSettings()
        {
            // One try covers the whole load. The first value that fails to convert or apply jumps
            // to the catch at the end, and every setting after it, including the two PTZ display
            // flags, keeps its earlier value.
            try
            {
                // The key is opened read-only (false). OpenSubKey returns null rather than
                // throwing when the key does not exist, which is the case before SaveSettings has
                // ever created it.
                using (RegistryKey theKey = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH, false))
                {
                    if (theKey != null)
                    {
                        // The direct string cast needs a text (REG_SZ) value, which is what
                        // SaveSettings writes. A value stored as a number throws
                        // InvalidCastException here and ends the load. The default is the system
                        // default code page written as text, for example 1252 becomes "1252".
                        m_codePageSelected = (string)theKey.GetValue("CodePage", Convert.ToString(System.Text.Encoding.Default.CodePage));

                        // A missing value gives "administrator" as the last user name.
                        m_lastLoginUserName = theKey.GetValue("LastUserName", "administrator").ToString();

                        // Convert.ToInt32 accepts both a DWORD and numeric text. The enum cast
                        // does no range check, so an unknown number is kept as an undefined
                        // VideoMode value. A missing value gives Direct3D_CPU_Decode.
                        m_currentVideoMode = (VideoMode)(Convert.ToInt32(theKey.GetValue("VideoMode", Convert.ToInt32(VideoMode.Direct3D_CPU_Decode))));


                        // Flags are stored as text and compared case-sensitively with "true", so
                        // "True", "1" or any other text reads as false. When the value is missing,
                        // the default text passed here decides. Every flag below is read the same
                        // way.
                        if (theKey.GetValue("DisplayText", "true").ToString() == "true")
                        {
                            m_enableShowTextOnScreen = true;
                        }
                        else
                        {
                            m_enableShowTextOnScreen = false;
                        }

                        if (theKey.GetValue("EventServerShowOnEventEnabled", "false").ToString() == "true")
                        {
                            m_isEventServerShowOnEvent = true;
                        }
                        else
                        {
                            m_isEventServerShowOnEvent = false;
                        }

                        if (theKey.GetValue("EventServerOnTopEnabled", "false").ToString() == "true")
                        {
                            m_isEventServerOnTop = true;
                        }
                        else
                        {
                            m_isEventServerOnTop = false;
                        }

                        if (theKey.GetValue("EventServerListenEnabled", "false").ToString() == "true")
                        {
                            m_isEventServerListen = true;
                        }
                        else
                        {
                            m_isEventServerListen = false;
                        }

                        // A missing port gives 13000. Text that is not a number throws
                        // FormatException, which ends the rest of the load.
                        m_EventServerPort = Convert.ToInt32(theKey.GetValue("EventServerPort", 13000));

                         

                        // Dial-back is off by default, and its standby port below defaults to
                        // 2048.
                        if (theKey.GetValue("DialbackEnabled", "false").ToString() == "true")
                        {
                            m_isDialbackEnabled = true;
                        }
                        else
                        {
                            m_isDialbackEnabled = false;
                        }

                        m_dialbackStandbyPort = Convert.ToInt32(theKey.GetValue("DialbackStandbyPort", 2048));

                        // The display text colour defaults to Black and is cast without a range
                        // check, like the other enums here.
                        m_currentVideoDisplayTextColor = (VideoDisplayTextColor)(Convert.ToInt32(theKey.GetValue("DisplayTextColor", Convert.ToInt32(VideoDisplayTextColor.Black))));

                        // The audio menu item's check mark holds the global sound flag: it is set
                        // first and then copied into audioCtrl, so the control follows the menu.
                        // SaveSettings reads the flag back from the menu item, not from audioCtrl.
                        if (theKey.GetValue("GlobalSoundEnable", "true").ToString() == "true")
                        {
                            toolStripMenuItemAudio.Checked = true;
                        }
                        else
                        {
                            toolStripMenuItemAudio.Checked = false;
                        }
                        audioCtrl.GlobalAudioEnabled = toolStripMenuItemAudio.Checked;

                        // Slots 0 to 4 are read from WavName1 to WavName5 and match WavPath1 to
                        // WavPath5 below. Both arrays need at least five elements, or
                        // IndexOutOfRangeException ends the load. Missing values become empty
                        // strings.
                        m_preRecordedAudioFileName[0] = theKey.GetValue("WavName1", "").ToString();
                        m_preRecordedAudioFileName[1] = theKey.GetValue("WavName2", "").ToString();
                        m_preRecordedAudioFileName[2] = theKey.GetValue("WavName3", "").ToString();
                        m_preRecordedAudioFileName[3] = theKey.GetValue("WavName4", "").ToString();
                        m_preRecordedAudioFileName[4] = theKey.GetValue("WavName5", "").ToString();

                        m_preRecordedAudioFilePath[0] = theKey.GetValue("WavPath1", "").ToString();
                        m_preRecordedAudioFilePath[1] = theKey.GetValue("WavPath2", "").ToString();
                        m_preRecordedAudioFilePath[2] = theKey.GetValue("WavPath3", "").ToString();
                        m_preRecordedAudioFilePath[3] = theKey.GetValue("WavPath4", "").ToString();
                        m_preRecordedAudioFilePath[4] = theKey.GetValue("WavPath5", "").ToString();

                        // Here the default is passed as the enum itself. Convert.ToInt32 converts
                        // a boxed enum as well as a DWORD, so a missing value yields Medium's
                        // number. The tilt speed and dwell level work the same way.
                        m_currentLivePTZPanSpeed = (PTZSpeed)Convert.ToInt32(theKey.GetValue("LivePTZPanSpeed", PTZSpeed.Medium));
                        m_currentLivePTZTiltSpeed = (PTZSpeed)Convert.ToInt32(theKey.GetValue("LivePTZTiltSpeed", PTZSpeed.Medium));
                        m_currentLivePTZDewellLevel = (PTZDwellLevel)Convert.ToInt32(theKey.GetValue("LivePTZDwellLevel", PTZDwellLevel.Medium));



                        // The alert switches go straight into globalEventIndicatorCtrl instead of
                        // into fields, and SaveSettings reads them back through the matching Get
                        // methods. Every one of them defaults to on.
                        if (theKey.GetValue("EnableGlobalEventAlert", "true").ToString() == "true")
                        {
                            globalEventIndicatorCtrl.SetEnableGlobalAlert(true);
                        }
                        else
                        {
                            globalEventIndicatorCtrl.SetEnableGlobalAlert(false);
                        }

                        if (theKey.GetValue("EnableCPUEventAlert", "true").ToString() == "true")
                        {
                            globalEventIndicatorCtrl.SetEnableCPUAlert(true);
                        }
                        else
                        {
                            globalEventIndicatorCtrl.SetEnableCPUAlert(false);
                        }


                        if (theKey.GetValue("EnableMemEventAlert", "true").ToString() == "true")
                        {
                            globalEventIndicatorCtrl.SetEnableMemAlert(true);
                        }
                        else
                        {
                            globalEventIndicatorCtrl.SetEnableMemAlert(false);
                        }

                        // Sixteen per-site flags are read; index i uses the name suffix i+1, so
                        // i=0 reads EnableSiteEventAlert1 and i=15 reads EnableSiteEventAlert16.
                        // Each defaults to true, and all of them are handed over in the single
                        // call below.
                        bool[] theEnableGroupEventAlertState = new bool[16];
                        for (int i = 0; i < theEnableGroupEventAlertState.Length; ++i)
                        {

                            if (theKey.GetValue("EnableSiteEventAlert" + (i + 1), "true").ToString() == "true")
                            {
                                theEnableGroupEventAlertState[i] = true;
                            }
                            else
                            {
                                theEnableGroupEventAlertState[i] = false;
                            }
                        }
                        globalEventIndicatorCtrl.SetEnableSiteEventAlert(theEnableGroupEventAlertState);


                        if (theKey.GetValue("EnableVAAlert", "true").ToString() == "true")
                        {
                            globalEventIndicatorCtrl.SetEnableVideoAnalyticAlert(true);
                        }
                        else
                        {
                            globalEventIndicatorCtrl.SetEnableVideoAnalyticAlert(false);
                        }

                        if (theKey.GetValue("EnableSureRecEventAlert", "true").ToString() == "true")
                        {
                            globalEventIndicatorCtrl.SetEnableSREventAlert(true);
                        }
                        else
                        {
                            globalEventIndicatorCtrl.SetEnableSREventAlert(false);
                        }

                        if (theKey.GetValue("EnableSiteCheckEventAlert", "true").ToString() == "true")
                        {
                            globalEventIndicatorCtrl.SetEnableSCEventAlert(true);
                        }
                        else
                        {
                            globalEventIndicatorCtrl.SetEnableSCEventAlert(false);
                        }

                        // Auto start-up defaults to off.
                        if (theKey.GetValue("EnableAutoStartUp", "false").ToString() == "true")
                        {
                            m_isAutoStartUpEnabled = true;
                        }
                        else
                        {
                            m_isAutoStartUpEnabled = false;
                        }





                        // Auto-redial is switched on at every load without reading the registry,
                        // and SaveSettings writes no value for it.
                        m_isAutoRedialEnabled = true;

                        // Camera images in the trees default to off. This flag sets the tree row
                        // heights further down.
                        if (theKey.GetValue("EnableCamImage", "false").ToString() == "true")
                        {
                            m_isEnabledCamImage = true;
                        }
                        else
                        {
                            m_isEnabledCamImage = false;
                        }

                        // Reconnecting to the last viewed cameras and using the Java runtime both
                        // default to on.
                        if (theKey.GetValue("EnableReconnectLastViewingCam", "true").ToString() == "true")
                        {
                            m_isEnabledReconnectLastViewingCam = true;
                        }
                        else
                        {
                            m_isEnabledReconnectLastViewingCam = false;
                        }


                        if (theKey.GetValue("EnableUseJavaRuntime", "true").ToString() == "true")
                        {
                            m_isEnabledUseJavaRuntime = true;
                        }
                        else
                        {
                            m_isEnabledUseJavaRuntime = false;
                        }




                        // This needs EnableCamImage to have been read above. Rows are 35 pixels
                        // tall when camera images are shown and 25 otherwise, in both the live
                        // selection tree and the playback view list.
                        liveSiteSelectionTreeViewTreeView.ItemHeight = (m_isEnabledCamImage == true) ? 35 : 25;
                        playbackViewListTreeView.ItemHeight = (m_isEnabledCamImage == true) ? 35 : 25;

                        // Defaults to -1 when no profile has been stored.
                        m_defaultLiveConnectionProfileId = Convert.ToInt32(theKey.GetValue("DefaultLiveConnProfile", -1));

                        // The stored layout is checked against the licence limit. If its view from
                        // GetVideoView has more entries than
                        // m_maxNumOfCamAllowedInLiveViewBasedOnLicense, view4x4 is used instead;
                        // otherwise the value is read again and kept. For example, with a limit of
                        // 9, a stored layout with 12 entries is replaced by view4x4, and one with
                        // 9 entries is kept.
                        if ((VideoViewCollections.GetVideoView((VideoViewStyles.Style)(Convert.ToInt32(theKey.GetValue("DefaultVideoSetting", VideoViewStyles.Style.view4x4))))).Count > m_maxNumOfCamAllowedInLiveViewBasedOnLicense)
                        {
                            m_defaultLiveVideoView = VideoViewStyles.Style.view4x4;
                        }
                        else
                        {
                            m_defaultLiveVideoView = (VideoViewStyles.Style)(Convert.ToInt32(theKey.GetValue("DefaultVideoSetting", VideoViewStyles.Style.view4x4)));
                        }

                        // The footage path defaults to the desktop. If the stored folder no longer
                        // exists, or the value is empty, Directory.Exists returns false and the
                        // desktop is used instead. When the folder does exist, the value is read
                        // again and is unchanged.
                        m_defaultTempPath = Convert.ToString(theKey.GetValue("DefaultFootagePath", Environment.GetFolderPath(Environment.SpecialFolder.Desktop)));

                        if (Directory.Exists(m_defaultTempPath) == true)
                        {
                            m_defaultTempPath = Convert.ToString(theKey.GetValue("DefaultFootagePath", Environment.GetFolderPath(Environment.SpecialFolder.Desktop)));
                        }
                        else
                        {
                            m_defaultTempPath = Convert.ToString(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                        }



                        // The event status popup defaults to on and the spot window popup defaults
                        // to off.
                        if (theKey.GetValue("EventStatusPopupEnabled", "true").ToString() == "true")
                        {
                            m_isEventStatusPopupEnabled = true;
                        }
                        else
                        {
                            m_isEventStatusPopupEnabled = false;
                        }


                        if (theKey.GetValue("EventSpotWindowsPopupEnabled", "false").ToString() == "true")
                        {
                            m_isEventSpotWindowsPopupEnabled = true;
                        }
                        else
                        {
                            m_isEventSpotWindowsPopupEnabled = false;
                        }

                        // The PTZ tip suppression flag defaults to false.
                        if (theKey.GetValue("DontShowPTZTips", "false").ToString() == "true")
                        {
                            m_isDontShowPTZTipAgain = true;
                        }
                        else
                        {
                            m_isDontShowPTZTipAgain = false;
                        }

                        // The stored splitter distance is applied as it is. A value the container
                        // cannot accept makes the setter throw, which is logged and loading goes
                        // on with the next setting.
                        try
                        {
                            leftRightSplitContainer.SplitterDistance = Convert.ToInt32(theKey.GetValue("leftRightSplitterDistance", MIN_SIZE_FOR_LIVE_SELECTION));
                        }
                        catch (Exception theSplitterException)
                        {
                            AsyncLogWriter.logCatch(this, theSplitterException);
                        }


                        // Video quality defaults to Medium's number and is cast without a range
                        // check. Its value is used as an array index below.
                        m_currentVideoQuality = (VideoQuality)(Convert.ToInt32(theKey.GetValue("VideoQuality", Convert.ToInt32(VideoQuality.Medium))));
                        // The five items are listed Low, Fair, Medium, Good, Excellent, and the
                        // quality value is used directly as the index. The VideoQuality numbering
                        // must therefore run 0 to 4 in this order.
                        ToolStripMenuItem[] theVideoQualityToolStripMenuItem =
                            new ToolStripMenuItem[]{videoQualityLowToolStripMenuItem, 
                            videoQualityFairToolStripMenuItem,
                            videoQualityMediumToolStripMenuItem,
                            videoQualityGoodToolStripMenuItem,
                            videoQualityExcellentToolStripMenuItem};

                        // Clearing every item first leaves exactly one checked after the next
                        // line.
                        for (int theCounter = 0; theCounter < theVideoQualityToolStripMenuItem.Length; ++theCounter)
                        {
                            theVideoQualityToolStripMenuItem[theCounter].Checked = false;
                        }
                        // A stored 2 checks the third item, videoQualityMediumToolStripMenuItem. A
                        // value outside 0 to 4 throws IndexOutOfRangeException here: no quality
                        // item stays checked, and the rest of the load is skipped.
                        theVideoQualityToolStripMenuItem[(int)m_currentVideoQuality].Checked = true;


                        // The name ShowAssitantAgain2 is kept as it is. SaveSettings writes the
                        // same spelling, and changing either one breaks the round trip. The
                        // default is false.
                        if (theKey.GetValue("ShowAssitantAgain2", "false").ToString() == "true")
                        {
                            m_isShowAssistantAgain = true;
                        }
                        else
                        {
                            m_isShowAssistantAgain = false;
                        }


                        // The recording status, capture, video comment and spot control icons all
                        // default to shown.
                        if (theKey.GetValue("ShowRecStatusOSDIcon", "true").ToString() == "true")
                        {
                            m_enableShowRecordingStatusIcon = true;
                        }
                        else
                        {
                            m_enableShowRecordingStatusIcon = false;
                        }

                        if (theKey.GetValue("ShowCaptureOSDIcon", "true").ToString() == "true")
                        {
                            m_enableShowCaptureIcon = true;
                        }
                        else
                        {
                            m_enableShowCaptureIcon = false;
                        }

                        if (theKey.GetValue("ShowVideoCommentIcon", "true").ToString() == "true")
                        {
                            m_enableVideoCommentIcon = true;
                        }
                        else
                        {
                            m_enableVideoCommentIcon = false;
                        }

                        if (theKey.GetValue("ShowSpotControlIcon", "true").ToString() == "true")
                        {
                            m_enableSpotControlIcon = true;
                        }
                        else
                        {
                            m_enableSpotControlIcon = false;
                        }



                        // The recording wizard and the analytic information on video default to
                        // shown.
                        if (theKey.GetValue("ShowSRRecWizard", "true").ToString() == "true")
                        {
                            m_isShowSureRecRecordingWizard = true;

                        }
                        else
                        {
                            m_isShowSureRecRecordingWizard = false;

                        }


                        if (theKey.GetValue("ShowAnalyticInfoOnVideo", "true").ToString() == "true")
                        {
                            m_enableAnalyticInfoOnVideo = true;

                        }
                        else
                        {
                            m_enableAnalyticInfoOnVideo = false;
                        }

                        // Extra information and trigger-only display default to off. The event
                        // icon and event flashing below default to on.
                        if (theKey.GetValue("ShowExtraInfoOnVideo", "false").ToString() == "true")
                        {
                            m_enableShowExtraDebugOnVideo = true;
                        }
                        else
                        {
                            m_enableShowExtraDebugOnVideo = false;
                        }

                        if (theKey.GetValue("ShowTriggerOnVideo", "false").ToString() == "true")
                        {
                            m_enableShowOnlyTriggerOnVideo = true;
                        }
                        else
                        {
                            m_enableShowOnlyTriggerOnVideo = false;
                        }

                        if (theKey.GetValue("ShowEventIconOnVideo", "true").ToString() == "true")
                        {
                            m_enableShowEventIconOnVideo = true;
                        }
                        else
                        {
                            m_enableShowEventIconOnVideo = false;
                        }
                        if (theKey.GetValue("EnableEventFlashingOnVideo", "true").ToString() == "true")
                        {
                            m_enableEventFlashingOnVideo = true;
                        }
                        else
                        {
                            m_enableEventFlashingOnVideo = false;
                        }

                        // Read and saved as a whole int, not as flag text. A missing value gives
                        // 0xffff, which is 65535.
                        m_enableShowSubtypeOnVideo = Convert.ToInt32(theKey.GetValue("ShowSubtypeOnVideo", 0xffff));

                        // Faces on live and on playback video are read separately, and both
                        // default to off.
                        if (theKey.GetValue("ShowFaceOnVideo", "false").ToString() == "true")
                        {
                            m_enableShowFaceOnLiveVideo = true;
                        }
                        else
                        {
                            m_enableShowFaceOnLiveVideo = false;
                        }

                        if (theKey.GetValue("ShowFaceOnVideoForPlayback", "false").ToString() == "true")
                        {
                            m_enableShowFaceOnPlaybackVideo = true;
                        }
                        else
                        {
                            m_enableShowFaceOnPlaybackVideo = false;
                        }

                        // Both face panel modes default to BottomPanel and are cast without a
                        // range check.
                        m_liveFacePanelMangerMode = (VV.Face.LiveFacePanelManager.Modes)Convert.ToInt32(theKey.GetValue("ShowFaceOnVideoMode", Convert.ToInt32(VV.Face.LiveFacePanelManager.Modes.BottomPanel)));
                        m_playbackFacePanelMangerMode = (PlaybackFacePanelManager.Modes)Convert.ToInt32(theKey.GetValue("ShowFaceOnVideoModeForPlayback", Convert.ToInt32(PlaybackFacePanelManager.Modes.BottomPanel)));

                        // The thumbnail request mode defaults to AllThumbnailModes.
                        m_thumbnailMode = (PlaybackLogCtrl.ReqThumbnailModes)Convert.ToInt32(theKey.GetValue("ThumbnailMode", Convert.ToInt32(PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes)));

                        // Unlike the Convert calls around it, this is a direct unboxing cast. It
                        // works for a DWORD or for the boxed int default 0, which becomes the enum
                        // member numbered 0, but text throws InvalidCastException.
                        m_dialbackConnectionTimeOutTime = (SystemSettingsForm.DialbackConnectionTimeOutTime)theKey.GetValue("DialbackConnectionTime", 0);

                        // The converted number of seconds is stored in a static field of
                        // DialbackConnectionManager rather than on this form. It must follow the
                        // read above so that it uses the loaded value.
                        DialbackConnectionManager.m_disconectDialbackTimeInSecond = SystemSettingsForm.ConvertDialbackConnectionTimeOutToSecond(m_dialbackConnectionTimeOutTime);


                        // The LAN and BB limits default to AUTO, and the NB limit defaults to
                        // R640x480.
                        m_liveResolutionLimitSettingForLan = (LiveResolutionLimitSettings)Convert.ToInt32(theKey.GetValue("LiveResLimitForLan", Convert.ToInt32(LiveResolutionLimitSettings.AUTO)));
                        m_liveResolutionLimitSettingForBB = (LiveResolutionLimitSettings)Convert.ToInt32(theKey.GetValue("LiveResLimitForBB", Convert.ToInt32(LiveResolutionLimitSettings.AUTO)));
                        m_liveResolutionLimitSettingForNB = (LiveResolutionLimitSettings)Convert.ToInt32(theKey.GetValue("LiveResLimitForNB", Convert.ToInt32(LiveResolutionLimitSettings.R640x480)));

                        // Each of these three help flags is also mirrored into its menu item's
                        // check mark. SaveSettings writes the fields, not the check marks.
                        if (theKey.GetValue("ShowNoSiteAgainHelp", "true").ToString() == "true")
                        {
                            m_isShowNoSiteHelpAgain = true;
                        }
                        else
                        {
                            m_isShowNoSiteHelpAgain = false;
                        }
                        toolStripMenuItemShowAddOrConnectSiteHelp.Checked = m_isShowNoSiteHelpAgain;

                        // The start-up tip defaults to off, unlike the other two help flags.
                        if (theKey.GetValue("ShowStartUpTipAgainHelp", "false").ToString() == "true")
                        {
                            m_isShowStartUpTipAgain = true;
                        }
                        else
                        {
                            m_isShowStartUpTipAgain = false;
                        }
                        toolStripMenuItemStartUpHelp.Checked = m_isShowStartUpTipAgain;


                        if (theKey.GetValue("ShowAddingOnvifWarningAgain", "true").ToString() == "true")
                        {
                            m_isShowAddingOnvifSiteHelpAgain = true;
                        }
                        else
                        {
                            m_isShowAddingOnvifSiteHelpAgain = false;
                        }
                        toolStripMenuItemShowAddOnvifSiteHelpAgain.Checked = m_isShowAddingOnvifSiteHelpAgain;


                        // One stored index sets both combo boxes, but only
                        // toolStripComboBoxPageSequentialTime is saved. An index outside either
                        // combo's item range throws ArgumentOutOfRangeException and ends the load.
                        toolStripComboBoxPageSequentialTime.SelectedIndex = Convert.ToInt32(theKey.GetValue("SequentialTime", 0));
                        comboBoxSequentialMode.SelectedIndex = Convert.ToInt32(theKey.GetValue("SequentialTime", 0));


                        // SaveSettings stores this as text, and Convert.ToInt64 parses it. The
                        // default "0" gives 0.
                        m_lastUpdatedDailyReportTick = Convert.ToInt64(theKey.GetValue("LastDailyReportTick", "0"));

                        // Each of the six camera-count bands keeps its own mode, under key names
                        // spelled as shown and matched by SaveSettings. The bands up to 16 cameras
                        // default to Full; the bands from 17 to 64 default to Balance.
                        m_livePerformanceMode1to4Cam = (PerformanceModeSettings)Convert.ToInt32(theKey.GetValue("SETTINGS_PEROFMRNACE_MODE_1to4", Convert.ToInt32(PerformanceModeSettings.Full)));
                        m_livePerformanceMode5to9Cam = (PerformanceModeSettings)Convert.ToInt32(theKey.GetValue("SETTINGS_PEROFMRNACE_MODE_5to9", Convert.ToInt32(PerformanceModeSettings.Full)));
                        m_livePerformanceMode10to16Cam = (PerformanceModeSettings)Convert.ToInt32(theKey.GetValue("SETTINGS_PEROFMRNACE_MODE_10to16", Convert.ToInt32(PerformanceModeSettings.Full)));
                        m_livePerformanceMode17to25Cam = (PerformanceModeSettings)Convert.ToInt32(theKey.GetValue("SETTINGS_PEROFMRNACE_MODE_17to25", Convert.ToInt32(PerformanceModeSettings.Balance)));
                        m_livePerformanceMode26to36Cam = (PerformanceModeSettings)Convert.ToInt32(theKey.GetValue("SETTINGS_PEROFMRNACE_MODE_26to36", Convert.ToInt32(PerformanceModeSettings.Balance)));
                        m_livePerformanceMode37to64Cam = (PerformanceModeSettings)Convert.ToInt32(theKey.GetValue("SETTINGS_PEROFMRNACE_MODE_37to64", Convert.ToInt32(PerformanceModeSettings.Balance)));
                        // All six modes are logged once, in band order, for example "Performance
                        // mode=Full,Full,Full,Balance,Balance,Balance" when all defaults apply.
                        AsyncLogWriter.logMessage(this, "Performance mode=" + m_livePerformanceMode1to4Cam + "," + m_livePerformanceMode5to9Cam + "," + m_livePerformanceMode10to16Cam + "," + m_livePerformanceMode17to25Cam + "," + m_livePerformanceMode26to36Cam + "," + m_livePerformanceMode37to64Cam);
                    }
                }

                // These lie outside the using block and the null check, so they run even when the
                // settings key is missing, but not after an earlier exception. The true call fills
                // the digital flag and the false call the analog flag.
                m_enableShowDigitalPTZIcon = LoadPTZDisplayEnableSetting(true);
                m_enableShowAnalogPTZIcon = LoadPTZDisplayEnableSetting(false);
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller continues with partly loaded
                // settings.
                AsyncLogWriter.logCatch(this, ex);
            }
        }


        /// <summary>
        /// Writes back every value LoadSettings and LoadOtherSettings read, in the forms they
        /// read them: flags as the lowercase strings "true" and "false", numbers and enums as
        /// numbers (the dial-back time-out as a DWORD, which is the only form its direct cast
        /// accepts). Failures are logged; the values written before the failure stay written.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                // CreateSubKey opens the key for writing, or creates it when it is missing. The
                // first save therefore makes the key that LoadSettings later opens.
                using (RegistryKey theKey = Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH))
                {
                    // When no key is available, nothing is written and the registry is left as it
                    // was.
                    if (theKey == null)
                    {
                        return;
                    }

                    // The code page is written as text, which is what the string cast in
                    // LoadSettings needs.
                    theKey.SetValue("CodePage", m_codePageSelected);
                    theKey.SetValue("LastUserName", m_lastLoginUserName);
                    theKey.SetValue("VideoMode", (int)m_currentVideoMode);
                    theKey.SetValue("DisplayText", BoolText(m_enableShowTextOnScreen));
                    theKey.SetValue("EventServerShowOnEventEnabled", BoolText(m_isEventServerShowOnEvent));
                    theKey.SetValue("EventServerOnTopEnabled", BoolText(m_isEventServerOnTop));
                    theKey.SetValue("EventServerListenEnabled", BoolText(m_isEventServerListen));
                    theKey.SetValue("EventServerPort", m_EventServerPort);
                    theKey.SetValue("DialbackEnabled", BoolText(m_isDialbackEnabled));
                    theKey.SetValue("DialbackStandbyPort", m_dialbackStandbyPort);
                    theKey.SetValue("DisplayTextColor", (int)m_currentVideoDisplayTextColor);
                    // Taken from the menu item, which LoadSettings treats as the holder of the
                    // global sound flag.
                    theKey.SetValue("GlobalSoundEnable", BoolText(toolStripMenuItemAudio.Checked));

                    // Indices 0 to 4 go to WavName1 to WavName5 and WavPath1 to WavPath5. Null
                    // slots are written as empty strings because RegistryKey.SetValue rejects a
                    // null value.
                    for (int i = 0; i < 5; i++)
                    {
                        theKey.SetValue("WavName" + (i + 1), m_preRecordedAudioFileName[i] ?? "");
                        theKey.SetValue("WavPath" + (i + 1), m_preRecordedAudioFilePath[i] ?? "");
                    }

                    theKey.SetValue("LivePTZPanSpeed", (int)m_currentLivePTZPanSpeed);
                    theKey.SetValue("LivePTZTiltSpeed", (int)m_currentLivePTZTiltSpeed);
                    theKey.SetValue("LivePTZDwellLevel", (int)m_currentLivePTZDewellLevel);

                    theKey.SetValue("EnableGlobalEventAlert", BoolText(globalEventIndicatorCtrl.GetEnableGlobalAlert()));
                    theKey.SetValue("EnableCPUEventAlert", BoolText(globalEventIndicatorCtrl.GetEnableCPUAlert()));
                    theKey.SetValue("EnableMemEventAlert", BoolText(globalEventIndicatorCtrl.GetEnableMemAlert()));
                    // At most 16 entries are written. For example, an array of length 8 writes
                    // EnableSiteEventAlert1 to EnableSiteEventAlert8, and names 9 to 16 keep their
                    // old values. A null array writes none of them.
                    bool[] siteEventAlert = globalEventIndicatorCtrl.GetEnableSiteEventAlert();
                    if (siteEventAlert != null)
                    {
                        for (int i = 0; i < siteEventAlert.Length && i < 16; i++)
                        {
                            theKey.SetValue("EnableSiteEventAlert" + (i + 1), BoolText(siteEventAlert[i]));
                        }
                    }
                    theKey.SetValue("EnableVAAlert", BoolText(globalEventIndicatorCtrl.GetEnableVideoAnalyticAlert()));
                    theKey.SetValue("EnableSureRecEventAlert", BoolText(globalEventIndicatorCtrl.GetEnableSREventAlert()));
                    theKey.SetValue("EnableSiteCheckEventAlert", BoolText(globalEventIndicatorCtrl.GetEnableSCEventAlert()));

                    theKey.SetValue("EnableAutoStartUp", BoolText(m_isAutoStartUpEnabled));
                    theKey.SetValue("EnableCamImage", BoolText(m_isEnabledCamImage));
                    theKey.SetValue("EnableReconnectLastViewingCam", BoolText(m_isEnabledReconnectLastViewingCam));
                    theKey.SetValue("EnableUseJavaRuntime", BoolText(m_isEnabledUseJavaRuntime));
                    theKey.SetValue("DefaultLiveConnProfile", m_defaultLiveConnectionProfileId);
                    theKey.SetValue("DefaultVideoSetting", (int)m_defaultLiveVideoView);
                    theKey.SetValue("DefaultFootagePath", m_defaultTempPath ?? "");
                    theKey.SetValue("EventStatusPopupEnabled", BoolText(m_isEventStatusPopupEnabled));
                    theKey.SetValue("EventSpotWindowsPopupEnabled", BoolText(m_isEventSpotWindowsPopupEnabled));
                    theKey.SetValue("DontShowPTZTips", BoolText(m_isDontShowPTZTipAgain));
                    // The current splitter position is stored. LoadSettings applies it with its
                    // own try so that a rejected value does not end the load.
                    theKey.SetValue("leftRightSplitterDistance", leftRightSplitContainer.SplitterDistance);
                    theKey.SetValue("VideoQuality", (int)m_currentVideoQuality);
                    theKey.SetValue("ShowAssitantAgain2", BoolText(m_isShowAssistantAgain));
                    theKey.SetValue("ShowRecStatusOSDIcon", BoolText(m_enableShowRecordingStatusIcon));
                    theKey.SetValue("ShowCaptureOSDIcon", BoolText(m_enableShowCaptureIcon));
                    theKey.SetValue("ShowVideoCommentIcon", BoolText(m_enableVideoCommentIcon));
                    theKey.SetValue("ShowSpotControlIcon", BoolText(m_enableSpotControlIcon));
                    theKey.SetValue("ShowSRRecWizard", BoolText(m_isShowSureRecRecordingWizard));
                    theKey.SetValue("ShowAnalyticInfoOnVideo", BoolText(m_enableAnalyticInfoOnVideo));
                    theKey.SetValue("ShowExtraInfoOnVideo", BoolText(m_enableShowExtraDebugOnVideo));
                    theKey.SetValue("ShowTriggerOnVideo", BoolText(m_enableShowOnlyTriggerOnVideo));
                    theKey.SetValue("ShowEventIconOnVideo", BoolText(m_enableShowEventIconOnVideo));
                    theKey.SetValue("EnableEventFlashingOnVideo", BoolText(m_enableEventFlashingOnVideo));
                    theKey.SetValue("ShowSubtypeOnVideo", m_enableShowSubtypeOnVideo);
                    theKey.SetValue("ShowFaceOnVideo", BoolText(m_enableShowFaceOnLiveVideo));
                    theKey.SetValue("ShowFaceOnVideoForPlayback", BoolText(m_enableShowFaceOnPlaybackVideo));
                    theKey.SetValue("ShowFaceOnVideoMode", (int)m_liveFacePanelMangerMode);
                    theKey.SetValue("ShowFaceOnVideoModeForPlayback", (int)m_playbackFacePanelMangerMode);
                    theKey.SetValue("ThumbnailMode", (int)m_thumbnailMode);
                    theKey.SetValue("DialbackConnectionTime", (int)m_dialbackConnectionTimeOutTime, RegistryValueKind.DWord);
                    theKey.SetValue("LiveResLimitForLan", (int)m_liveResolutionLimitSettingForLan);
                    theKey.SetValue("LiveResLimitForBB", (int)m_liveResolutionLimitSettingForBB);
                    theKey.SetValue("LiveResLimitForNB", (int)m_liveResolutionLimitSettingForNB);
                    theKey.SetValue("ShowNoSiteAgainHelp", BoolText(m_isShowNoSiteHelpAgain));
                    theKey.SetValue("ShowStartUpTipAgainHelp", BoolText(m_isShowStartUpTipAgain));
                    theKey.SetValue("ShowAddingOnvifWarningAgain", BoolText(m_isShowAddingOnvifSiteHelpAgain));
                    // Math.Max turns -1, meaning no selection, into 0, which is also the load
                    // default. comboBoxSequentialMode is not saved.
                    theKey.SetValue("SequentialTime", Math.Max(0, toolStripComboBoxPageSequentialTime.SelectedIndex));
                    // Written as text so that Convert.ToInt64 in LoadSettings parses it.
                    theKey.SetValue("LastDailyReportTick", m_lastUpdatedDailyReportTick.ToString());
                    // The six band names keep the spelling LoadSettings reads.
                    theKey.SetValue("SETTINGS_PEROFMRNACE_MODE_1to4", (int)m_livePerformanceMode1to4Cam);
                    theKey.SetValue("SETTINGS_PEROFMRNACE_MODE_5to9", (int)m_livePerformanceMode5to9Cam);
                    theKey.SetValue("SETTINGS_PEROFMRNACE_MODE_10to16", (int)m_livePerformanceMode10to16Cam);
                    theKey.SetValue("SETTINGS_PEROFMRNACE_MODE_17to25", (int)m_livePerformanceMode17to25Cam);
                    theKey.SetValue("SETTINGS_PEROFMRNACE_MODE_26to36", (int)m_livePerformanceMode26to36Cam);
                    theKey.SetValue("SETTINGS_PEROFMRNACE_MODE_37to64", (int)m_livePerformanceMode37to64Cam);

                    // The preview flag is written only while the site map form exists; otherwise
                    // the stored value stays unchanged.
                    if (m_siteMapViewerForm != null)
                    {
                        theKey.SetValue("ShowPreviewInSiteMap", BoolText(m_siteMapViewerForm.IsShowPreviewImage));
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// The flag text LoadSettings compares against.
        /// </summary>
        private static string BoolText(bool value)
        {
            // The comparison in LoadSettings is exact and case-sensitive, so these strings must
            // stay lowercase.
            return value ? "true" : "false";
        }


        #region SiteMap
        /// <summary>
        /// Reads the site map preview flag, defaulting to true, and applies it to
        /// m_siteMapViewerForm. It does nothing while that form is null or the key is missing, so
        /// it must be called after the form is created.
        /// </summary>
        private void LoadOtherSettings()
        {
            try
            {
                using (RegistryKey theKey = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH, false))
                {
                    if (theKey != null)
                    {
                        if (m_siteMapViewerForm != null)
                        {
                            if (theKey.GetValue("ShowPreviewInSiteMap", "true").ToString() == "true")
                            {
                                m_siteMapViewerForm.IsShowPreviewImage = true;
                            }
                            else
                            {
                                m_siteMapViewerForm.IsShowPreviewImage = false;
                            }
                        }
                    }
                }
            }
            catch (Exception theException)
            {
                // Errors are logged and not rethrown, and the form keeps its current preview
                // setting.
                AsyncLogWriter.logCatch(this, theException);
            }
        }
        #endregion
    }


}
