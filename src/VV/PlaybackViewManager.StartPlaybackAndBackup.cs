/*
 * Turns requests to play back, back up or load the recording log of a site or NXR into a
 * connection and log-loading sequence, and manages the full-screen and pop-up display of the
 * playback panel. Each Start method checks the user's rights, records the target and its mode in
 * shared fields, then either asks m_ic for the NXR ID matching the site's serial number or calls
 * GetRemotePlaybackLog. When m_getRemotePlaybackLogTimer fires, the pending request is read back
 * and a connection state is chosen: disconnect first, connect, or read the recording log. The mode
 * flags set by the Start methods later decide which start time and log resolution the log request
 * uses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FootageExtractionCtrl;
using System.Drawing;
using EventIndicatorExCtrl;
using ViewSelectionCtrl;
using PlaybackCtrl;
using LangTranslationLib;

//DLL and linker setting
using MelveTix;
using GarraRex.Objects;
using System.Timers;
using SiteManagementCtrl;
using CommonClass;
using PopUpPanelCtrlEx;
using Microsoft.Win32;

namespace VV{
    public partial class PlaybackViewManager {
        /// <summary>
        /// Runs once per pending request: it reads the target stored in the m_getRemotePlaybackLog
        /// fields, picks the next step from the SDK state and the unit already connected, and then
        /// connects, disconnects, or asks the UI thread to load the recording log. Because it runs
        /// on a timer callback, all UI work on the log goes through m_uiContext.Send.
        /// </summary>
        private void m_getRemotePlaybackLogTimer_Elapsed(object sender, ElapsedEventArgs e) {
            // Stopped first so that no further Elapsed event arrives while this request is being
            // processed.
            m_getRemotePlaybackLogTimer.Stop();

            // The request fields are copied into locals once, so the rest of the method works on
            // one consistent set of values.
            string siteID = m_getRemotePlaybackLogSiteID;
            DateTime startDateTime = m_getRemotePlaybackLogStartDateTime;
            bool showRecordLogInMiddle = m_getRemotePlaybackLogShowRecordLogInMiddle;

            // An empty site ID means there is nothing to connect to, and no state is changed.
            if (siteID == "") {
                return;
            }

            // The SDK state is compared with Idle, which this code treats as "not connected". When
            // connected to another unit, it must disconnect before it can connect to the requested
            // one.
            if ((m_connectedUnitID != siteID) && (m_sdkContainer.GetState() != SDKContainer.SDKState.Idle)) {
                m_currentState = State.DisconnectAndWaitForConnect;//Need to disconnect first
            }
            else if ((m_connectedUnitID == siteID) && (m_sdkContainer.GetState() != SDKContainer.SDKState.Idle)) {
                // The three branches cover every case: a different unit that is not idle, the same
                // unit that is not idle, or an idle SDK. So m_currentState is always set here.
                AsyncLogWriter.logMessage(this, "_currentState = State.RecLogFile 2");
                m_currentState = State.RecLogFile;//already connect and is on right site
            }
            else if (m_sdkContainer.GetState() == SDKContainer.SDKState.Idle) {
                m_currentState = State.Connect;//didn't connect, directly connect to site/NXR
            }

            // A pending NXR section request on an NXR that is already connected is served by just
            // selecting that section. The method then returns before m_connectedUnitID, the search
            // time and the middle flag are updated.
            if (m_isSpecifiedNXRSection && m_currentState == State.RecLogFile) {
                m_isSpecifiedNXRSection = false;
                m_playbackLogCtrl.SetCurrentSelectedNXRSection(m_specifiedNXRSectionID);
                return;
            }

            // This overwrites any value set earlier, for example by the IsLoadProductionReport
            // setter, with the value of the current request.
            m_isNeedToShowRecordLogInMiddle = showRecordLogInMiddle;
            //----- State Machine -----
            m_connectedUnitID = siteID;
            m_searchStartDateTime = startDateTime;

            // Both the disconnect and the connect branches first point the log control and the
            // search-time manager at the new target. Only the connect branch then opens a
            // connection.
            if (m_currentState == State.DisconnectAndWaitForConnect) {
                AsyncLogWriter.logMessage(this, "Playback disconnect1");

                m_playbackLogCtrl.SetPlaybackDisplayMode(PlaybackLogCtrl.PlaybackDisplayMode.PlaybackLog);
                m_playbackLogCtrl.SetNXRFunctionPanelVisible(m_isConnectedNXR);

                //For the searching time function.
                if (!m_isConnectedNXR) {
                    // Sites and NXRs are looked up by different calls. The resulting object is
                    // kept in m_siteObj or m_nxrObj for the connect code below.
                    m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                    m_searchPlaybackTimeManager.SetConnectedUnitID(m_connectedUnitID, m_siteObj.Name);
                }
                else {
                    m_nxrObj = m_siteTreeViewManager.GetNXRObjectByNXRID(siteID);
                    m_searchPlaybackTimeManager.SetConnectedUnitID(m_connectedUnitID, m_nxrObj.name);
                }

                m_playbackLogCtrl.IsNeedToDrawSelectedCam = m_isConnectedNXR;
                m_searchPlaybackTimeManager.IsConnectedNXR = m_isConnectedNXR;

                // Set before calling Disconnect, so any code that reacts to this disconnect
                // already sees it marked as manual.
                m_isManualDisconnect = true;
                m_sdkContainer.Disconnect();
            }
            else if (m_currentState == State.Connect) {
                m_playbackLogCtrl.SetPlaybackDisplayMode(PlaybackLogCtrl.PlaybackDisplayMode.PlaybackLog);
                m_playbackLogCtrl.SetNXRFunctionPanelVisible(m_isConnectedNXR);

                //For the searching time function.
                if (!m_isConnectedNXR) {
                    m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                    m_searchPlaybackTimeManager.SetConnectedUnitID(m_connectedUnitID, m_siteObj.Name);
                }
                else {
                    m_nxrObj = m_siteTreeViewManager.GetNXRObjectByNXRID(siteID);
                    m_searchPlaybackTimeManager.SetConnectedUnitID(m_connectedUnitID, m_nxrObj.name);
                }

                m_playbackLogCtrl.IsNeedToDrawSelectedCam = m_isConnectedNXR;
                m_searchPlaybackTimeManager.IsConnectedNXR = m_isConnectedNXR;

                //Load defaullt image
                if (!m_isConnectedNXR) {
                    // The default preview image is keyed by the integer form of
                    // m_siteIDGoingToConnect, not siteID. The image is set only when the
                    // dictionary holds an entry for that key.
                    if (m_defaultImageDictionary.ContainsKey(Convert.ToInt32(
                       m_siteIDGoingToConnect))) {
                        m_playbackInfoCtrl.SetPreviewImage(m_defaultImageDictionary[Convert.ToInt32(
                            m_siteIDGoingToConnect)]);
                    }

                    m_playbackInfoCtrl.SetShowProgress(m_siteTreeViewManager.GetSiteName(siteID), true);
                }
                else {
                    m_playbackInfoCtrl.SetPreviewImage(null);
                    m_playbackInfoCtrl.SetShowProgress(m_siteTreeViewManager.GetNXRName(siteID), true);
                }

                if (m_isConnectedNXR) {
                    // Cleared here and set again below only when the NXR supports live streams.
                    m_sdkContainer.SetVideoServerSiteID(null, null);

                    AsyncLogWriter.logMessage(this, "Playback connect playback server to " + m_nxrObj.IP + ":" + m_nxrObj.port);
                    // Send blocks until the UI thread has run the delegate, so the tree view is
                    // disabled before the connection starts.
                    m_uiContext.Send(EnablePlaybackViewListTreeViewInMainThread, false);

                    string IPWithPort = string.Empty;

                    // The address is chosen in three cases. With no frame rate limit the port is
                    // raised by one, so port 8000 becomes 8001. A live-stream NXR whose IP passes
                    // IsSureLinkAddr gets the bare IP without a port. Every other NXR gets IP:port
                    // unchanged.
                    if (m_nxrObj.TotalFrameRateLimit == 0) {
                        IPWithPort = m_nxrObj.IP + ":" + (m_nxrObj.port + 1);
                    }
                    else {
                        if (m_nxrObj.isSupportLiveStream && CalroZa.EnvironmentManager.IsSureLinkAddr(m_nxrObj.IP)) {
                            IPWithPort = m_nxrObj.IP;
                        }
                        else {
                            IPWithPort = m_nxrObj.IP + ":" + m_nxrObj.port;
                        }
                    }

                    if (m_nxrObj.isSupportLiveStream) {
                        // The second argument depends only on whether the NXR has a user name.
                        if (m_nxrObj.username != "") {
                            m_sdkContainer.SetVideoServerSiteID("", "011");
                        }
                        else {
                            m_sdkContainer.SetVideoServerSiteID("", "001");
                        }
                    }

                    m_sdkContainer.SetIsPlaybackTvT(false);
                    // The user name is sent only for live-stream NXRs, and the bool after the
                    // password is true only when that user name is not empty.
                    if (m_sdkContainer.Connect(
                        m_nxrObj.ID,
                        IPWithPort,
                        m_nxrObj.name,
                        m_nxrObj.isSupportLiveStream ? m_nxrObj.username : "",
                        m_nxrObj.password,
                        (m_nxrObj.isSupportLiveStream ? m_nxrObj.username : "") != "",
                        1,
                        "",
                        "",
                        0,
                        true,
                        false,
                        true,
                        null
                        ) == false) {

                    }
                }
                else {
                    m_sdkContainer.SetVideoServerSiteID(null, null);

                    AsyncLogWriter.logMessage(this, "Playback connect site to " + m_siteObj.Phone);

                    // A site with a serial number passes its serial and registration code to
                    // Connect, or may take the Tvt path. A site without one takes the plain
                    // Connect path with empty strings in those places.
                    if (m_siteObj.Serial_Num != "") {
                        m_uiContext.Send(EnablePlaybackViewListTreeViewInMainThread, false);
                        
                        //disconnect first then connect tvt
                        if (m_sdkContainer.GetIsPlaybackTvt()) {
                            m_sdkContainer.Disconnect();
                        }

                        // On the Tvt path the display ratio and on-screen text settings are
                        // applied before connecting, because the Tvt connection draws straight
                        // into m_playbackDisplayPanel.
                        if ((GetIsConnectedTvt())) {
                            m_sdkContainer.SetIsPlaybackTvT(true);
                            m_sdkContainer.SetDisplayVideoRatio(m_siteObj.DisplayVRatio);
                            m_sdkContainer.SetDisplayText(m_enableShowTextOnScreen, m_currentVideoDisplayTextColor);
                            m_sdkContainer.TvtConnectForMultiDisplay(
                                m_siteTreeViewManager.GetSuitablePhoneForASite(m_siteObj.SiteID, 0),
                                m_siteObj.Name,
                                m_siteTreeViewManager.GetMaxNumOfCam(m_siteObj.SiteID),
                                m_siteObj.userName,
                                m_siteObj.Password,
                                m_playbackDisplayPanel,
                                m_siteTreeViewManager.GetCameraNameList(m_siteObj.SiteID),
                                m_siteObj.ConnectionType,
                                m_siteObj.AutoNATCode,
                                m_siteObj.AutoNATUrl);
                            
                        }
                        else {
                            m_sdkContainer.SetIsPlaybackTvT(false);
                            m_sdkContainer.SetDisplayVideoRatio(m_siteObj.DisplayVRatio);
                            if (m_sdkContainer.
                                Connect(
                                    m_siteObj.SiteID,
                                    m_siteTreeViewManager.GetSuitablePhoneForASite(m_siteObj.SiteID, 0),
                                    m_siteObj.Name,
                                    m_siteObj.userName,
                                    m_siteObj.Password,
                                    m_siteObj.Security_mode == 1,
                                    Convert.ToInt16(m_siteObj.Dev_Type),
                                    m_siteObj.Serial_Num,
                                    m_siteObj.Reg_code,
                                    0,
                                    m_siteTreeViewManager.IsSingleCamSite(m_siteObj.SiteID),
                                    false,
                                    false,
                                    m_siteObj
                                    ) == false) {

                            }
                        }
                    }
                    else {
                        m_uiContext.Send(EnablePlaybackViewListTreeViewInMainThread, false);

                        m_sdkContainer.SetIsPlaybackTvT(false);
                        m_sdkContainer.SetDisplayVideoRatio(m_siteObj.DisplayVRatio);
                        if (m_sdkContainer.
                            Connect(
                                m_siteObj.SiteID,
                                m_siteTreeViewManager.GetSuitablePhoneForASite(m_siteObj.SiteID, 0),
                                m_siteObj.Name,
                                m_siteObj.userName,
                                m_siteObj.Password,
                                m_siteObj.Security_mode == 1,
                                Convert.ToInt16(m_siteObj.Dev_Type),
                                "",
                                "",
                                0,
                                m_siteTreeViewManager.IsSingleCamSite(m_siteObj.SiteID),
                                false,
                                false,
                                m_siteObj
                                ) == false) {

                        }
                    }
                }
            }
            else if (m_currentState == State.RecLogFile) {
                // Playback or backup from a bookmark, loading a log from a bookmark, and playback
                // started from outside all force the minute-resolution log view before the log is
                // requested.
                if (m_isBackupByBookmark || m_isPlaybackByBookmark || m_isLoadLogByBookmark || m_isPlaybackByOutside) {
                    m_logDisplayMode = LogDisplayMode.MIN;
                    m_playbackLogCtrl.SetLogDisplayMode((int)m_logDisplayMode);
                }

                // Playback started from outside replaces the search start with the time given by
                // the caller. When the record should be shown in the middle, GetMiddleOfDate moves
                // the requested time back so the record falls inside the loaded range.
                if (m_isPlaybackByOutside) {
                    m_searchStartDateTime = m_searchDateTimeByOutside;
                    if (m_isNeedToShowRecordLogInMiddle) {
                        m_uiContext.Send(GetPlaybackLogInSDKInMainThread, new object[] { GetMiddleOfDate(m_searchStartDateTime), (short)m_logDisplayMode, m_recordingLogFilePath });
                    }
                    else {
                        m_uiContext.Send(GetPlaybackLogInSDKInMainThread, new object[] { m_searchStartDateTime, (short)m_logDisplayMode, m_recordingLogFilePath });
                    }
                }
                else {
                    // The first log load after connecting uses m_logEndDateTime instead of the
                    // search time. Clearing the flag here is also what lets
                    // SetIsPlaybackModeSelected enable the search controls.
                    if (m_isFirstConnectedSite) {
                        m_isFirstConnectedSite = false;
                        if (m_isNeedToShowRecordLogInMiddle) {
                            m_uiContext.Send(GetPlaybackLogInSDKInMainThread, new object[] { GetMiddleOfDate(m_logEndDateTime), (short)m_logDisplayMode, m_recordingLogFilePath });
                        }
                        else {
                            m_uiContext.Send(GetPlaybackLogInSDKInMainThread, new object[] { m_logEndDateTime, (short)m_logDisplayMode, m_recordingLogFilePath });
                        }
                    }
                    else {

                        if (m_isNeedToShowRecordLogInMiddle) {
                            m_uiContext.Send(GetPlaybackLogInSDKInMainThread, new object[] { GetMiddleOfDate(m_searchStartDateTime), (short)m_logDisplayMode, m_recordingLogFilePath });
                        }
                        else {
                            m_uiContext.Send(GetPlaybackLogInSDKInMainThread, new object[] { m_searchStartDateTime, (short)m_logDisplayMode, m_recordingLogFilePath });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The reverse of the window shift: moves a start time forward by half of
        /// Global.MAX_NUM_OF_RECORDING_LOG units of the current log resolution. With 61 entries,
        /// MIN moves 10:00 forward to 10:30, because integer division turns 61 / 2 into 30.
        /// </summary>
        public DateTime GetMiddleOfDateFromStartDate(DateTime startDateTime) {
            try {
                if (m_logDisplayMode == LogDisplayMode.MIN) {
                    startDateTime = startDateTime.AddMinutes(Global.MAX_NUM_OF_RECORDING_LOG / 2);
                }
                else if (m_logDisplayMode == LogDisplayMode.TEN_MINS) {
                    // Each TEN_MINS entry covers ten minutes, so the shift is ten times the entry
                    // count, halved. 61 entries give 610 / 2 = 305 minutes.
                    startDateTime = startDateTime.AddMinutes(10 * Global.MAX_NUM_OF_RECORDING_LOG / 2);
                }
                else if (m_logDisplayMode == LogDisplayMode.HOUR) {
                    startDateTime = startDateTime.AddHours(Global.MAX_NUM_OF_RECORDING_LOG / 2);
                }
                else if (m_logDisplayMode == LogDisplayMode.DAY) {
                    startDateTime = startDateTime.AddDays(Global.MAX_NUM_OF_RECORDING_LOG / 2);
                }
                else if (m_logDisplayMode == LogDisplayMode.MONTH) {
                    startDateTime = startDateTime.AddMonths(Global.MAX_NUM_OF_RECORDING_LOG / 2);
                }
            }
            catch (Exception e) {
                AsyncLogWriter.logCatch(this, e);
            }

            return startDateTime;
        }

        /// <summary>
        /// Moves a requested time back so the log window built from the result places the requested
        /// time roughly in its middle. The shift depends on m_logDisplayMode, and any mode not
        /// listed returns the input unchanged.
        /// </summary>
        public DateTime GetMiddleOfDate(DateTime requestedDateTime) {
            try {
                if (m_logDisplayMode == LogDisplayMode.MIN) {
                    // The minus sign binds to the constant before the division, and C# division
                    // truncates toward zero. So 61 entries give -61 / 2 = -30 minutes, and 10:30
                    // becomes 10:00.
                    requestedDateTime = requestedDateTime.AddMinutes(-Global.MAX_NUM_OF_RECORDING_LOG / 2);
                }
                else if (m_logDisplayMode == LogDisplayMode.TEN_MINS) {
                    // Here the minus is applied to 10 first, so 61 entries give -610 / 2 = -305
                    // minutes.
                    requestedDateTime = requestedDateTime.AddMinutes(-10 * Global.MAX_NUM_OF_RECORDING_LOG / 2);
                }
                else if (m_logDisplayMode == LogDisplayMode.HOUR) {
                    // HOUR mode does not shift by half a window. It moves back to midnight of the
                    // same day: 14:25:37 becomes 00:25:37, then 00:00:37, then 00:00:00.
                    // Milliseconds are left as they were.
                    requestedDateTime = requestedDateTime.AddHours(-requestedDateTime.Hour);
                    requestedDateTime = requestedDateTime.AddMinutes(-requestedDateTime.Minute);
                    requestedDateTime = requestedDateTime.AddSeconds(-requestedDateTime.Second);
                }
                else if (m_logDisplayMode == LogDisplayMode.DAY) {
                    requestedDateTime = requestedDateTime.AddDays(-Global.MAX_NUM_OF_RECORDING_LOG / 2);
                }
                else if (m_logDisplayMode == LogDisplayMode.MONTH) {
                    requestedDateTime = requestedDateTime.AddMonths(-Global.MAX_NUM_OF_RECORDING_LOG / 2);
                }
            }
            catch (Exception e) {
                AsyncLogWriter.logCatch(this, e);
            }

            return requestedDateTime;
        }

        /// <summary>
        /// Only acts when the playback mode is being shown. Until the first site has loaded its
        /// log, the search-time controls and the view selector stay disabled.
        /// </summary>
        public void SetIsPlaybackModeSelected(bool isShowing) {
            if (isShowing) {
                if (m_isFirstConnectedSite) {
                    m_searchPlaybackTimeManager.EnableControl(false);
                    m_viewSelectionCtrl.Enabled = false;
                }
                else {
                    m_searchPlaybackTimeManager.EnableControl(true);
                    m_viewSelectionCtrl.Enabled = true;
                }
            }
        }

        //Full screen show
        public void ShowFullScreenInSpecifiedMonitor(Screen screen, bool show) {
            // A null screen returns before anything is moved and before the status event is
            // raised.
            if (screen == null)
                return;

            // The video panel is hidden while it is moved into the pop-up panel and shown again
            // once the full-screen view is set up.
            m_videoDisplayPanel.Visible = false;
            AlwaysShowTimeChart(true);
            m_popUpPanelEx.AddControl(m_videoDisplayPanel);
            m_popUpPanelEx.ShowFullScreenInSpecifiedMonitor(screen, show);
            m_videoDisplayPanel.Visible = true;

            // Listeners get the requested show flag and the target screen. ShowMainScreen raises
            // the same event with false and null.
            if (OnFullScreenStatusChangedEvent != null) {
                OnFullScreenStatusChangedEvent(this, show, screen);
            }
        }

        /// <summary>
        /// The six members below pass straight through to m_popUpPanelEx, so position, size and
        /// status all belong to that pop-up panel.
        /// </summary>
        public PopUpPanelEx.DisplayStatus GetDisplayStatus() {
            return m_popUpPanelEx.GetDisplayStatus();
        }

        public Screen GetPopUpScreen() {
            return m_popUpPanelEx.GetPopUpScreen();
        }
        
        public Point GetPopUpLocation() {
            return m_popUpPanelEx.GetPopUpLocation();
        }

        public void SetPopUpLocation(Point location) {
            m_popUpPanelEx.SetPopUpLocation(location);
        }

        public void SetPopUpSize(System.Drawing.Size size) {
            m_popUpPanelEx.SetPopUpSize(size);
        }

        public Size GetPopUpSize() {
            return m_popUpPanelEx.GetPopUpSize();
        }

        /// <summary>
        /// Returns the display to the main window and raises the full-screen event with false and a
        /// null screen.
        /// </summary>
        public void ShowMainScreen() {
            AlwaysShowTimeChart(true);
            m_popUpPanelEx.ShowMainScreen();

            if (OnFullScreenStatusChangedEvent != null) {
                OnFullScreenStatusChangedEvent(this, false, null);
            }
        }

        //PopUp show
        public void ShowPopUpScreen() {
            m_popUpPanelEx.SetTitle(LangTranslator.Translate("Playback windows"));
            m_popUpPanelEx.ShowSpotWindowsOption(false);
            AlwaysShowTimeChart(true);
            m_popUpPanelEx.AddControl(m_videoDisplayPanel);
            m_popUpPanelEx.ShowPopUpScreen();
        }

        /// <summary>
        /// Needs both the user's and the site's playback right. A bookmark with playbackType 0 is a
        /// site recording, and any other value marks an NXR recording.
        /// </summary>
        public void StartPlaybackByBookmark(string bookmarkID) {
            if (m_isAllowLoginUserToPlayback && m_isAllowSiteToPlayback) {
                m_isPlaybackByBookmark = true;
                m_currentSelectedBookmark = m_siteTreeViewManager.GetBookMarkByID(bookmarkID);
                if (m_currentSelectedBookmark != null) {
                    m_siteIDGoingToConnect = m_currentSelectedBookmark.siteID;

                    m_isConnectedNXR = m_currentSelectedBookmark.playbackType == 0 ? false : true;
                    if (!m_isConnectedNXR) {
                        // If the lookup throws, the exception is ignored and m_siteObj keeps
                        // whatever object it held before.
                        try {
                            m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(m_siteIDGoingToConnect);
                        }
                        catch { /* Do nothing */}

                        // Sites whose recorder type matches IsRecFromSureRec, or whose serial
                        // number one of the helper checks accepts, are played back as NXRs. Their
                        // NXR ID is requested from m_ic, and the result goes to
                        // m_getNXRIDbySiteSerialNoReceivedDel instead of an immediate
                        // GetRemotePlaybackLog call.
                        if (IsRecFromSureRec(m_siteIDGoingToConnect) ||
                            GarraRex.Helper.IsONVIFSerialNo(m_siteObj.Serial_Num) ||
                            GarraRex.Helper.IsMQSerialNo(m_siteObj.Serial_Num) ||
                            GarraRex.Helper.IsMPSerialNo(m_siteObj.Serial_Num)) {
                            //Treat as nxr
                            m_isConnectedNXR = true;
                            // Marks the pending NXR ID request as started from a site ID.
                            m_isGetNXRIDbySiteID = true;

                            string serial_num = m_siteTreeViewManager.GetSiteObjectBySiteID(m_siteIDGoingToConnect).Serial_Num;
                            m_ic.GetNXRIDbySiteSerialNo(serial_num, m_getNXRIDbySiteSerialNoReceivedDel);
                        }
                        else {
                            m_isConnectedNXR = false;
                            // The bookmark's start time is passed as the search time, with the
                            // record placed in the middle of the log window.
                            GetRemotePlaybackLog(m_siteIDGoingToConnect, m_currentSelectedBookmark.startTime, true);
                        }
                    }
                    else {
                        GetRemotePlaybackLog(m_siteIDGoingToConnect, m_currentSelectedBookmark.startTime, true);
                    }
                }
            }
            else {
                MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The time given here is stored in m_searchDateTimeByOutside as well as passed on, because
        /// the RecLogFile step reads the stored value when m_isPlaybackByOutside is set.
        /// </summary>
        public void StartPlaybackByDateTime(string siteID, DateTime startDateTime, bool isNXR) {
            if (m_isAllowLoginUserToPlayback && m_isAllowSiteToPlayback) {
                m_isPlaybackByOutside = true;
                m_siteIDGoingToConnect = siteID;
                try {
                    // Only sites are looked up here. For an NXR, m_siteObj is left as it is.
                    if (!isNXR) {
                        m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                    }
                }
                catch { /* Do nothing */}
                m_isConnectedNXR = isNXR;
                m_searchDateTimeByOutside = startDateTime;
                GetRemotePlaybackLog(m_siteIDGoingToConnect, startDateTime, true);
            }
            else {
                MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works like StartPlaybackByDateTime, but also records a single camera for playback.
        /// </summary>
        public void StartPlaybackByDateTimeAndSpecifiedCam(string siteID, int camSelected, DateTime startDateTime, bool isNXR) {
            if (m_isAllowLoginUserToPlayback && m_isAllowSiteToPlayback) {
                m_isPlaybackByOutside = true;
                // The caller's camera number starts at one and the stored index starts at zero, so
                // camera 1 becomes index 0.
                m_actualCamIndexForSingleCamPlayback = camSelected - 1;
                m_siteIDGoingToConnect = siteID;
                try {
                    if (!isNXR) {
                        m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                    }
                }
                catch { /* Do nothing */}
                m_isConnectedNXR = isNXR;
                m_searchDateTimeByOutside = startDateTime;
                GetRemotePlaybackLog(m_siteIDGoingToConnect, startDateTime, true);
            }
            else {
                MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works like StartPlaybackByDateTime, but also records a set of selected cameras.
        /// </summary>
        public void StartPlaybackByDateTimeAndSpecifiedCamMask(string siteID, List<int> selectedList, DateTime startDateTime, bool isNXR) {
            if (m_isAllowLoginUserToPlayback && m_isAllowSiteToPlayback) {
                m_isPlaybackByOutside = true;
                // The caller's list object itself is kept, not a copy, so later changes the caller
                // makes to it are seen here.
                m_manualMultiSelectedCamMask = selectedList;
                m_siteIDGoingToConnect = siteID;
                try {
                    if (!isNXR) {
                        m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                    }
                }
                catch { /* Do nothing */}
                m_isConnectedNXR = isNXR;
                m_searchDateTimeByOutside = startDateTime;
                GetRemotePlaybackLog(m_siteIDGoingToConnect, startDateTime, true);
            }
            else {
                MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a backup from the current time under the backup rights. The site object is always
        /// looked up, with no bookmark or NXR flag, and the NXR check below depends only on the
        /// site's type and serial number.
        /// </summary>
        public void StartBackup(string siteID) {
            if (m_isAllowLoginUserToBackup && m_isAllowSiteToBackup) {
                m_isBackupByOutside = true;
                m_siteIDGoingToConnect = siteID;
                try {
                    m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                }
                catch { /* Do nothing */}

                if (IsRecFromSureRec(m_siteIDGoingToConnect) ||
                    GarraRex.Helper.IsONVIFSerialNo(m_siteObj.Serial_Num) ||
                    GarraRex.Helper.IsMQSerialNo(m_siteObj.Serial_Num) ||
                    GarraRex.Helper.IsMPSerialNo(m_siteObj.Serial_Num)) {
                    //Treat as nxr
                    m_isConnectedNXR = true;
                    m_isGetNXRIDbySiteID = true;

                    string serial_num = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID).Serial_Num;
                    m_ic.GetNXRIDbySiteSerialNo(serial_num, m_getNXRIDbySiteSerialNoReceivedDel);
                }
                else {
                    m_isConnectedNXR = false;
                    // Direct sites request the log from DateTime.Now.
                    GetRemotePlaybackLog(m_siteIDGoingToConnect, DateTime.Now, true);
                }
            }
            else {
                MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as StartPlaybackByBookmark, but checked against the backup rights and marked
        /// with m_isBackupByBookmark.
        /// </summary>
        public void StartBackupByBookmark(string bookmarkID) {
            if (m_isAllowLoginUserToBackup && m_isAllowSiteToBackup) {
                m_isBackupByBookmark = true;
                m_currentSelectedBookmark = m_siteTreeViewManager.GetBookMarkByID(bookmarkID);
                if (m_currentSelectedBookmark != null) {
                    m_siteIDGoingToConnect = m_currentSelectedBookmark.siteID;
                    m_isConnectedNXR = m_currentSelectedBookmark.playbackType == 0 ? false : true;

                    if (!m_isConnectedNXR) {
                        try {
                            m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(m_siteIDGoingToConnect);
                        }
                        catch { /* Do nothing */}

                        if (IsRecFromSureRec(m_siteIDGoingToConnect) ||
                            GarraRex.Helper.IsONVIFSerialNo(m_siteObj.Serial_Num) ||
                            GarraRex.Helper.IsMQSerialNo(m_siteObj.Serial_Num) ||
                            GarraRex.Helper.IsMPSerialNo(m_siteObj.Serial_Num)) {
                            //Treat as nxr
                            m_isConnectedNXR = true;
                            m_isGetNXRIDbySiteID = true;

                            string serial_num = m_siteTreeViewManager.GetSiteObjectBySiteID(m_siteIDGoingToConnect).Serial_Num;
                            m_ic.GetNXRIDbySiteSerialNo(serial_num, m_getNXRIDbySiteSerialNoReceivedDel);
                        }
                        else {
                            m_isConnectedNXR = false;
                            GetRemotePlaybackLog(m_siteIDGoingToConnect, m_currentSelectedBookmark.startTime, true);
                        }
                    }
                    else {
                        GetRemotePlaybackLog(m_siteIDGoingToConnect, m_currentSelectedBookmark.startTime, true);
                    }
                }
            }
            else {
                MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as the bookmark playback and backup methods, but with no rights check.
        /// </summary>
        public void StartLoadLogByBookmark(string bookmarkID) {
            m_isLoadLogByBookmark = true;
            m_currentSelectedBookmark = m_siteTreeViewManager.GetBookMarkByID(bookmarkID);
            if (m_currentSelectedBookmark != null) {
                m_siteIDGoingToConnect = m_currentSelectedBookmark.siteID;
                m_isConnectedNXR = m_currentSelectedBookmark.playbackType == 0 ? false : true;

                if (!m_isConnectedNXR) {
                    try {
                        m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(m_siteIDGoingToConnect);
                    }
                    catch { /* Do nothing */}

                    if (IsRecFromSureRec(m_siteIDGoingToConnect) ||
                        GarraRex.Helper.IsONVIFSerialNo(m_siteObj.Serial_Num) ||
                        GarraRex.Helper.IsMQSerialNo(m_siteObj.Serial_Num) ||
                        GarraRex.Helper.IsMPSerialNo(m_siteObj.Serial_Num)) {
                        //Treat as nxr
                        m_isConnectedNXR = true;
                        m_isGetNXRIDbySiteID = true;

                        string serial_num = m_siteTreeViewManager.GetSiteObjectBySiteID(m_siteIDGoingToConnect).Serial_Num;
                        m_ic.GetNXRIDbySiteSerialNo(serial_num, m_getNXRIDbySiteSerialNoReceivedDel);
                    }
                    else {
                        m_isConnectedNXR = false;
                        GetRemotePlaybackLog(m_siteIDGoingToConnect, m_currentSelectedBookmark.startTime, true);
                    }
                }
                else {
                    GetRemotePlaybackLog(m_siteIDGoingToConnect, m_currentSelectedBookmark.startTime, true);
                }

                // This also runs for sites just switched to NXR handling above, so it runs before
                // the NXR ID request started above has returned.
                if (m_isConnectedNXR)
                {
                    UpdateScreenMode();
                }
            }
        }

        /// <summary>
        /// Only stores the search option and camera index for code that reads them later.
        /// </summary>
        public void SelectSearchOption(bool selected, int selectSearchCamIndex ) {
            m_isSelectSearchOption = selected;
            m_selectSearchCamIndex = selectSearchCamIndex;
        }

        //For production report
        public DateTime ProductionReportStartTime {
            get {
                return m_productionReportStartTime;
            }
            set {
                m_productionReportStartTime = value;
            }
        }

        public bool IsLoadProductionReport {
            get {
                return m_isLoadProductionReport;
            }
            // Setting either value also pushes it to the log control, turns off middle placement
            // and forces the minute-resolution log view. The middle flag is overwritten again by
            // the timer handler for the next request.
            set {
                m_isLoadProductionReport = value;
                m_playbackLogCtrl.IsLoadProductionReport = m_isLoadProductionReport;
                m_isNeedToShowRecordLogInMiddle = false;
                m_logDisplayMode = LogDisplayMode.MIN;
                m_playbackLogCtrl.SetLogDisplayMode((int)m_logDisplayMode);
            }
        }

        /// <summary>
        /// True only for the seven listed recorder types. The type is looked up again for each
        /// comparison until one matches.
        /// </summary>
        private bool IsRecFromSureRec(string siteID) {
            if ( 
                                (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.NVR_XRAY) ||
                                (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.NVR_XRAY_Mini)
                                || (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.NVR_Pro)
                                || (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.NVR_PR_Pro)
                                || (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.NVR_Mini)
                                || (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.NVR_Premier)
                                || (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.NVR_Standard)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads a site's recording log from the current time. A camera index other than -1 is
        /// stored before the request is started, so it is already set when the NXR ID lookup or the
        /// log load that follows reads it.
        /// </summary>
        public void StartLoadLog(string siteID, int camIndex) {
            m_isLoadLogByOutside = true;
            m_siteIDGoingToConnect = siteID;
            try {
                m_siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
            }
            catch { /* Do nothing */}

            if (IsRecFromSureRec(m_siteIDGoingToConnect) ||
                GarraRex.Helper.IsONVIFSerialNo(m_siteObj.Serial_Num) ||
                GarraRex.Helper.IsMQSerialNo(m_siteObj.Serial_Num) ||
                GarraRex.Helper.IsMPSerialNo(m_siteObj.Serial_Num)) {
                //Treat as nxr
                m_isConnectedNXR = true;
                m_isGetNXRIDbySiteID = true;

                if (camIndex != -1) {
                    m_isSpecifiedNXRCamIndex = true;
                    m_specifiedNXRCamIndex = camIndex;
                }
                // The site object is fetched again here to read its serial number for the NXR ID
                // request.
                string serial_num = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID).Serial_Num;
                m_ic.GetNXRIDbySiteSerialNo(serial_num, m_getNXRIDbySiteSerialNoReceivedDel);
            }
            else {

                // -1 means no camera. The camera index is recorded on both the NXR path and the
                // direct-site path.
                if (camIndex != -1) {
                    m_isSpecifiedNXRCamIndex = true;
                    m_specifiedNXRCamIndex = camIndex;
                }
                m_isConnectedNXR = false;
                // Direct sites go straight to the log request, starting from the current time with
                // middle placement.
                GetRemotePlaybackLog(m_siteIDGoingToConnect, DateTime.Now, true);
            }
        }
    }
}
