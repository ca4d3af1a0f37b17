using System;

namespace VV
{
    public partial class SDKContainer
    {
        private AnalyticAreaInfo m_analyticAreaInfo = new AnalyticAreaInfo();
        private string m_siteID = "";
        private bool m_enableShowEventIconOnVideo = true;
        private bool m_enableEventFlashingOnVideo = true;
        private SDKContainer.AudioSettings m_currentAudioSetting = default(SDKContainer.AudioSettings);

        /// <summary>
        /// Allocates the rights and recording arrays before ResetVariables runs, so they are
        /// already in place when it does. groupRight gets one flag per value listed by the
        /// GroupRights enum, and the camera and switch masks get one flag per index up to the
        /// global camera and switch maximums.
        /// </summary>
        public SDKContainer()
        {
            m_garraRexAccountRight.groupRight = new bool[Enum.GetValues(typeof(SDKContainer.GroupRights)).Length];
            m_garraRexAccountRight.camMask = new bool[Global.MAX_NUM_OF_CAMERA];
            m_garraRexAccountRight.switchMask = new bool[Global.MAX_NUM_OF_SWITCH];
            m_serverRecordingSettings.recordingSelectedCamList = new bool[Global.MAX_NUM_OF_CAMERA];
            ResetVariables();
        }

        /// <summary>
        /// Like every event in this file, subscription is forwarded to a private delegate field.
        /// Code that raises the event invokes that field, which is null until a handler is added.
        /// </summary>
        public event SDKContainer.HDDStateChangedEvent OnHDDStateChangedEvent
        {
            add { this.m_onHDDStateChangedEvent += value; }
            remove { this.m_onHDDStateChangedEvent -= value; }
        }

        public event SDKContainer.PAStateChangedEvent OnPAStateChangedEvent
        {
            add { this.m_onPAStateChangedEvent += value; }
            remove { this.m_onPAStateChangedEvent -= value; }
        }

        private SDKContainer.VideoQuality m_videoQuality = SDKContainer.VideoQuality.Medium;
        /// <summary>
        /// Holds one flag per camera index, sized to the global camera maximum rather than to
        /// m_maxNumOfCam.
        /// </summary>
        private bool[] m_associatedCamList = new bool[Global.MAX_NUM_OF_CAMERA];
        private SDKContainer.ServerRecordingSettings m_serverRecordingSettings = default(SDKContainer.ServerRecordingSettings);
        private SDKContainer.ServerArmDisarmStatusSettings m_serverArmDisarmStatusSettings = default(SDKContainer.ServerArmDisarmStatusSettings);
        private SDKContainer.ServerSecuritySwitchStatusSettings m_serverSecuritySwitchStatusSettings = default(SDKContainer.ServerSecuritySwitchStatusSettings);
        /// <summary>
        /// Holds one rectangle per on-screen icon slot. MAX_NO_OF_ICON is cast to int because array
        /// sizes must be int.
        /// </summary>
        private System.Drawing.Rectangle[] m_osdIconRect = new System.Drawing.Rectangle[(int)MAX_NO_OF_ICON];
        private string m_comPortRunTimeDataHistory = "";
        private bool m_isComPortRunTimeEnabled = true;

        public event SDKContainer.FootagePasswordProtectionEnableSettingEvent OnFootagePasswordProtectionEnableSettingEvent
        {
            add { this.m_onFootagePasswordProtectionEnableSettingEvent += value; }
            remove { this.m_onFootagePasswordProtectionEnableSettingEvent -= value; }
        }

        /// <summary>
        /// These two values start as None and true. onSlinkResolveDone passes them to the TVT
        /// playback manager after it connects, so they are applied even if nothing set them before.
        /// </summary>
        private SDKContainer.VideoDisplayTextColor m_lastSelectedVideoDisplayTextColor = SDKContainer.VideoDisplayTextColor.None;
        private bool m_lastVideoDisplayTextEnabled = true;
        private System.Windows.Forms.Cursor m_lastCursor = System.Windows.Forms.Cursors.Default;
        private bool m_isShowFaceOnVideo = true;
        /// <summary>
        /// Both start at -1. The integer one matches none of the frame values that
        /// GetFrameBasedOnPerformanceMode can return (0, 6 and 12).
        /// </summary>
        private string m_lastAssociatedCamListNum = "-1";
        private int m_lastFrameRate = -1;

        /// <summary>
        /// Starts at the global camera maximum, so it has a usable upper bound before any device
        /// reports its own count.
        /// </summary>
        private int m_maxNumOfCam = Global.MAX_NUM_OF_CAMERA;
        private int m_playbackTvtCamPage = -1;
        private bool[] m_tvtUseMainStreamCamList = new bool[Global.MAX_NUM_OF_CAMERA];




        private string m_siteName = "";
        /// <summary>
        /// Starts as the default value. onSlinkResolveDone reads the credentials, the site and the
        /// mode flags from it, and overwrites its url with the resolved "ip:port".
        /// </summary>
        private SDKContainer.GarraRexSDKConnectionInfo m_garraRexConnectionInfo = default(SDKContainer.GarraRexSDKConnectionInfo);
        private int m_maxNumOfSwitches = Global.MAX_NUM_OF_SWITCH;

        public event SDKContainer.RequestExternalCamPropertiesReceivedEvent OnRequestExternalCamPropertiesReceivedEvent
        {
            add { this.m_onRequestExternalCamPropertiesReceivedEvent += value; }
            remove { this.m_onRequestExternalCamPropertiesReceivedEvent -= value; }
        }

        public event SDKContainer.SetPASettingAck OnSetPASettingAck
        {
            add { this.m_onSetPASettingAck += value; }
            remove { this.m_onSetPASettingAck -= value; }
        }

        public event SDKContainer.PAChannelReceivedEvent OnPAChannelReceivedEvent
        {
            add { this.m_onPAChannelReceivedEvent += value; }
            remove { this.m_onPAChannelReceivedEvent -= value; }
        }


        /// <summary>
        /// Request Thumbnail Event
        /// </summary>
        public event SDKContainer.RequestPlaybackThumbnailEvent OnRequestPlaybackThumbnailEvent
        {
            add { this.m_onRequestPlaybackThumbnailEvent += value; }
            remove { this.m_onRequestPlaybackThumbnailEvent -= value; }
        }
        public event SDKContainer.PlaybackThumbnailReceivedEvent OnPlaybackThumbnailReceivedEvent
        {
            add { this.m_onPlaybackThumbnailReceivedEvent += value; }
            remove { this.m_onPlaybackThumbnailReceivedEvent -= value; }
        }
        public event SDKContainer.LiveThumbnailReceivedEvent OnLiveThumbnailReceivedEvent
        {
            add { this.m_onLiveThumbnailReceivedEvent += value; }
            remove { this.m_onLiveThumbnailReceivedEvent -= value; }
        }
        public event SDKContainer.RequestPlaybackThumbnailEndedEvent OnRequestPlaybackThumbnailEndedEvent
        {
            add { this.m_onRequestPlaybackThumbnailEndedEvent += value; }
            remove { this.m_onRequestPlaybackThumbnailEndedEvent -= value; }
        }

        /// <summary>
        /// DisplayModuleMouseEvent
        /// </summary>
        public event SDKContainer.DisplayModuleMouseEvent OnDisplayModuleMouseEvent
        {
            add { this.m_onDisplayModuleMouseEvent += value; }
            remove { this.m_onDisplayModuleMouseEvent -= value; }
        }

        /// <summary>
        /// Maps a performance mode to the frame value passed to live video. Full gives 0; Low and
        /// any unlisted mode give 6; only Balance gives 12. A new enum member falls into the
        /// default and silently gets 6.
        /// </summary>
        public static short GetFrameBasedOnPerformanceMode(SDKContainer.PerformanceModeSettings setting)
        {
            switch (setting)
            {
                case SDKContainer.PerformanceModeSettings.Full:
                    return 0;
                case SDKContainer.PerformanceModeSettings.Balance:
                    return 12;
                case SDKContainer.PerformanceModeSettings.Low:
                    return 6;
                default:
                    return 6;
            }
        }

        /// <summary>
        /// Gets the number of slots for the view's style and picks one of the six performance-mode
        /// settings by that count, then maps the chosen setting through
        /// GetFrameBasedOnPerformanceMode. Each range includes its upper bound: 4 slots use the 1–4
        /// setting and 5 slots use the 5–9 setting. For example, a 9-slot style with the 5–9
        /// setting at Balance returns 12.
        /// </summary>
        public static short GetFrameRate(object sender, VideoViewXml.VideoView view, SDKContainer.PerformanceModeSettings livePerformanceMode1to4Cam, SDKContainer.PerformanceModeSettings livePerformanceMode5to9Cam, SDKContainer.PerformanceModeSettings livePerformanceMode10to16Cam, SDKContainer.PerformanceModeSettings livePerformanceMode17to25Cam, SDKContainer.PerformanceModeSettings livePerformanceMode26to36Cam, SDKContainer.PerformanceModeSettings livePerformanceMode37to64Cam)
        {
            int numOfSlotInAVideoView = VideoViewXml.VideoViewCollections.GetNumOfSlotInAVideoView(view.Style);
            // This starting value is always replaced, because every branch below assigns
            // frameRate.
            short frameRate = 0;

            if (numOfSlotInAVideoView > 0 && numOfSlotInAVideoView <= 4)
            {
                frameRate = SDKContainer.GetFrameBasedOnPerformanceMode(livePerformanceMode1to4Cam);
            }
            else if (numOfSlotInAVideoView > 4 && numOfSlotInAVideoView <= 9)
            {

                frameRate = SDKContainer.GetFrameBasedOnPerformanceMode(livePerformanceMode5to9Cam);
            }
            else if (numOfSlotInAVideoView > 9 && numOfSlotInAVideoView <= 16)
            {
                frameRate = SDKContainer.GetFrameBasedOnPerformanceMode(livePerformanceMode10to16Cam);
            }
            else if (numOfSlotInAVideoView > 16 && numOfSlotInAVideoView <= 25)
            {

                frameRate = SDKContainer.GetFrameBasedOnPerformanceMode(livePerformanceMode17to25Cam);
            }
            else if (numOfSlotInAVideoView > 25 && numOfSlotInAVideoView <= 36)
            {
                frameRate = SDKContainer.GetFrameBasedOnPerformanceMode(livePerformanceMode26to36Cam);
            }
            else
            {

                frameRate = SDKContainer.GetFrameBasedOnPerformanceMode(livePerformanceMode37to64Cam);
            }
            return frameRate;
        }

        public CommonClass.SlinkManager MySlinkManager
        {
            get
            {
                return this.m_mySlinkManager;
            }
            set
            {
                this.m_mySlinkManager = value;
            }
        }

        public CommonClass.SiteTreeViewManager MySiteTreeViewManager
        {
            get
            {
                return this.m_mySiteTreeViewManager;
            }
            set
            {
                this.m_mySiteTreeViewManager = value;
            }
        }

        public event SDKContainer.DownloadedPTZDriverEvent OnDownloadedPTZDriverEvent
        {
            add { this.m_onDownloadedPTZDriverEvent += value; }
            remove { this.m_onDownloadedPTZDriverEvent -= value; }
        }
        public event SDKContainer.RequestCurrentDuplicatedRecDiskEvent OnRequestCurrentDuplicatedRecDiskEvent
        {
            add { this.m_onRequestCurrentDuplicatedRecDiskEvent += value; }
            remove { this.m_onRequestCurrentDuplicatedRecDiskEvent -= value; }
        }

        public bool IsRequestingVideoInfoForVideoSettings
        {
            get
            {
                return this.m_isRequestingVideoInfoForVideoSettings;
            }
            set
            {
                this.m_isRequestingVideoInfoForVideoSettings = value;
            }
        }

        public SDKContainer.UnitTypes UnitType
        {
            get
            {
                return this.m_unitType;
            }
            set
            {
                this.m_unitType = value;
            }
        }

        private string m_lastDownloadedPTZDriverName = "";
        /// <summary>
        /// Kept as a short with a starting value of 1 rather than as a bool.
        /// </summary>
        private short m_allowDragAndDrop = 1;
        /// <summary>
        /// The zoom ratio is a percentage, so 100 means no zoom.
        /// </summary>
        private short m_lastZoomRatioPercent = 100;

        public event SDKContainer.TvtSearchStatus OnTvtSearchStatus
        {
            add { this.m_onTvtSearchStatus += value; }
            remove { this.m_onTvtSearchStatus -= value; }
        }
        public event SDKContainer.TvtBackupStatus OnTvtBackupStatus
        {
            add { this.m_onTvtBackupStatus += value; }
            remove { this.m_onTvtBackupStatus -= value; }
        }
        public event SDKContainer.AssociatedCamChangedEvent OnAssociatedCamChangedEvent
        {
            add { this.m_onAssociatedCamChangedEvent += value; }
            remove { this.m_onAssociatedCamChangedEvent -= value; }
        }
        public event SDKContainer.AssociatedFishEyeEvent OnAssociatedFishEyeEvent
        {
            add { this.m_onAssociatedFishEyeEvent += value; }
            remove { this.m_onAssociatedFishEyeEvent -= value; }
        }

        /// <summary>
        /// Handles the result of a SureLink resolution. When the error is non-negative and a usable
        /// ip and port came back, it connects the backend chosen by m_sdkType to "ip:port".
        /// Otherwise it posts a disconnect to the UI context with a SureLink error code. For
        /// example, an error of -20 posts SureLinkExpired. An error of 0 with an empty ip posts
        /// CannotConnect, with an empty message and extra info.
        /// </summary>
        private void onSlinkResolveDone(CommonClass.GarraRexSureLink slinkEng, string url, int slinkLastError, int urlType, string ip, int port)
        {
            // Logs the SDK index, the SDK type, the url, the site name, the error, the ip and the
            // port before any branching, so failed resolutions are logged as well.
            TvtSdkPackList.printDebugMessage(this, "SDK[" + this.SDKIndex + "]m_sdkType=" + m_sdkType + ", current url = " + url + ",SiteName=" + m_siteName + ",slinkLastError=" + slinkLastError + ",ip=" + ip + ",port=" + port + ",SDKContainer->onSlinkResolveDone");

            // These start empty and stay empty when the error is 0, since the decoder only runs
            // for a non-zero error.
            string message = "";
            string extraInfo = "";

            // The decoded message and extra info are collected for any non-zero error, including
            // positive ones. A positive error can still take the connect path, where the VMS case
            // hands these texts to the OnSureLinkExtraInfoEvent handler.
            if (slinkLastError != 0)
            {
                CommonClass.SureLinkDecoder.DecodeSureLinkResponseEx(slinkEng.getExpiryDay(), ref message, ref extraInfo);
            }

            // A port of 0 or less, or a null or empty ip, sends even a successful resolution to
            // the failure branch.
            if ((slinkLastError >= 0) && !String.IsNullOrEmpty(ip) && port > 0)
            {
                // Only the non-TVT playback path assigns ret. Every other path leaves it at 0, so
                // only a failed playback TS_connect or TS_connect_advance can trigger the
                // disconnect at the end of this branch.
                short ret = 0;
                switch (m_sdkType)
                {
                    case Type.GarraRexVMS:
                        {
                            // The texts are non-empty only when the resolver reported a non-zero
                            // error. They are passed to the OnSureLinkExtraInfoEvent handler before connecting, and the
                            // connection is still attempted.
                            if (message != "" || extraInfo != "")
                            {
                                if (OnSureLinkExtraInfoEvent != null)
                                {
                                    OnSureLinkExtraInfoEvent(this, m_sdkIndex, message, extraInfo);
                                }
                            }

                            // When isSureRec is false, the key for the site's siteID is loaded
                            // into the SDK before connecting. The call reads indexes 0 to 15, so
                            // GetUUID must return at least 16 bytes, or an
                            // IndexOutOfRangeException is thrown.
                            if (false == m_garraRexConnectionInfo.isSureRec)
                            {
                                byte[] key = CalroZa.EnvironmentManager.SiteUUIDManager.GetUUID(this, m_garraRexConnectionInfo.siteID);
                                GarraRexVMSSDK().TS_set_key_value(0, key[0], key[1], key[2], key[3], key[4], key[5], key[6], key[7], key[8], key[9], key[10], key[11], key[12], key[13], key[14], key[15]);
                            }

                            // Stores the resolved address in the connection info, so later reads
                            // of url see "host:port" instead of the unresolved link. For example,
                            // host "h" and port 8000 give "h:8000".
                            m_garraRexConnectionInfo.url = ip + ":" + port;
                            GarraRexVMSSDK().TS_connect_server(m_garraRexConnectionInfo.url, m_garraRexConnectionInfo.userName, m_garraRexConnectionInfo.password, m_garraRexConnectionInfo.regCode, m_garraRexConnectionInfo.siteName, m_garraRexConnectionInfo.deviceType, m_garraRexConnectionInfo.cameraIdx, m_garraRexConnectionInfo.serialNumber, m_garraRexConnectionInfo.key == "" ? null : m_garraRexConnectionInfo.serialNumber, m_garraRexConnectionInfo.key);
                        }
                        break;
                    case Type.GarraRexVMSPlayback:
                        {
                            // m_isPlaybackTvt selects the backend for playback. When it is true,
                            // the TVT playback manager connects with the credentials held in the
                            // TVT pack list. When it is false, the GarraRex playback SDK connects
                            // with the GarraRex connection info.
                            if (m_isPlaybackTvt)
                            {
                                string url2 = ip + ":" + port;
                                // Updates the pack list's url first, so it holds the resolved
                                // address that is passed to Connect.
                                m_tvtSdkPackList.mUrl = url2;
                                m_playbackTvtManager.Connect(url2, m_tvtSdkPackList.mUsername, m_tvtSdkPackList.mPassword, m_tvtSdkPackList.mConnectionMode, m_tvtSdkPackList.mAutoNATCode, m_tvtSdkPackList.mAutoNATUrl);

                                if (m_playbackTvtManager != null)
                                {
                                    // Re-applies the last display-text setting and colour to the
                                    // TVT playback manager after it connects.
                                    m_playbackTvtManager.SetDisplayText(this.m_lastVideoDisplayTextEnabled, this.m_lastSelectedVideoDisplayTextColor);
                                }
                            }
                            else
                            {
                                if (false == m_garraRexConnectionInfo.isSureRec)
                                {
                                    byte[] key = CalroZa.EnvironmentManager.SiteUUIDManager.GetUUID(this, m_garraRexConnectionInfo.siteID);
                                    GarraRexVMSPlaybackSDK().TS_set_key_value(0, key[0], key[1], key[2], key[3], key[4], key[5], key[6], key[7], key[8], key[9], key[10], key[11], key[12], key[13], key[14], key[15]);
                                }

                                // The advanced connect also sends userName. The plain TS_connect
                                // takes only the password, the serial number and the registration
                                // code.
                                if (m_garraRexConnectionInfo.isAdvancedMode)
                                {
                                    ret = GarraRexVMSPlaybackSDK().TS_connect_advance(ip + ":" + port, m_garraRexConnectionInfo.deviceType, m_garraRexConnectionInfo.userName, m_garraRexConnectionInfo.password, m_garraRexConnectionInfo.serialNumber, m_garraRexConnectionInfo.regCode);
                                }
                                else
                                {
                                    ret = GarraRexVMSPlaybackSDK().TS_connect(ip + ":" + port, m_garraRexConnectionInfo.deviceType, m_garraRexConnectionInfo.password, m_garraRexConnectionInfo.serialNumber, m_garraRexConnectionInfo.regCode);
                                }
                            }
                        }
                        break;
                    case Type.TvtSdk:
                        {
                            // The OnConnectingEvent handler is raised before the connect is posted, so listeners
                            // see it ahead of the TVT connection attempt.
                            if (OnConnectingEvent != null)
                            {
                                OnConnectingEvent(this, m_sdkIndex);
                            }

                            // The connect is not run here. It is posted to the UI synchronization
                            // context with url2 as its state, so TvtConnectInMainThread runs on
                            // that context's thread. If m_uiContext is null, this case posts
                            // nothing and no TVT connect starts from this callback.
                            string url2 = ip + ":" + port;
                            m_tvtSdkPackList.mUrl = url2;

                            if (m_uiContext != null)
                            {
                                m_uiContext.Post(TvtConnectInMainThread, url2);
                            }
                        }
                        break;
                    // MPClient and any unlisted type take no action. ret stays 0, so no disconnect
                    // is posted for them.
                    case Type.MPClient:
                        break;
                    default:
                        break;
                }

                // A negative ret posts the disconnect with null state. The failure branch below
                // posts an object array instead, so DisconnectEventTriggerInMainThread receives
                // either shape.
                if (ret < 0)
                {
                    if (m_uiContext != null)
                    {
                        m_uiContext.Post(DisconnectEventTriggerInMainThread, null);
                    }
                }
            }
            else
            {
                // Only -21 and -20 have their own errors. Every other failure, including a
                // non-negative error with an empty ip or a port of 0 or less, is reported as
                // CannotConnect.
                CommonClass.SureLinkDecoder.Errors error = 0;
                if (slinkLastError == -21) //The specified SureLink is not found at server. 
                {
                    error = CommonClass.SureLinkDecoder.Errors.SureLinkNotExist;

                }
                else if (slinkLastError == -20) //All the paramters of the SureLink are valid but the url SureLink is expired. 
                {
                    error = CommonClass.SureLinkDecoder.Errors.SureLinkExpired;
                }
                else
                {
                    error = CommonClass.SureLinkDecoder.Errors.CannotConnect;
                }

                if (m_uiContext != null)
                {
                    // The array holds the error code, then the decoded message, then the extra
                    // info. For -20 and -21 the texts were filled at the start of this method. For
                    // a non-negative error with a bad ip or port, they come from the same decode
                    // whenever the error is non-zero.
                    m_uiContext.Post(DisconnectEventTriggerInMainThread, new object[] { error, message, extraInfo });
                }
            }
        }

        /// <summary>
        /// The standby port starts at 2048.
        /// </summary>
        private int m_standbyPort = 2048;
    }
}
