/*
 * Connects one display slot of SDKContainer to a camera through a TvtSdkPackList and reacts to the
 * SDK's system-state callbacks. tvtConnect stores the site, credentials and camera index on the
 * pack list. It then either posts TvtConnectInMainThread to the UI context directly (AutoNAT) or
 * first resolves the URL through m_mySlinkManager. TvtConnectInMainThread builds a TvtObject
 * carrying this slot's callbacks, queues it and starts the pack list's connection routines.
 * onTvtSysStateChanged filters callbacks by SDK index and posts them to
 * onTvtSysStausChangeInMainThread, whose handlers often clear the pack's queue-busy flag and call
 * startTvtConnectionRoutines again so the next queued request can run. A separate multi-display
 * path builds a PlaybackTvtManager and relays its events; live audio for the selected camera is
 * pulled, decoded and played in onTvtLiveAudioReady.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TELREVEX;
using GarraRex;
using WelvaTia;

using LangTranslationLib;
using FootageExtractionCtrl;
using GarraRex.Objects;
using MelveTix;
using ProjectGlobal;
using CommonClass;
using AxMeldeLin;
using QuanoVo;


namespace VV
{
    public partial class SDKContainer
    {
        /// <summary>
        /// Runs on the UI thread. state is the string to connect with: in the AutoNAT path
        /// tvtConnect posts the AutoNAT code here rather than the URL, so every lookup below that
        /// is keyed by url uses that code.
        /// </summary>
        private void TvtConnectInMainThread(object state)
        {
            String url = (String)state;
            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current URL = " + url + ",SiteName = " + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ",  SDKContainer->TvtConnectInMainThread");

            // Records whether an SDK entry already exists for this URL and slot before this call
            // queues a new object for it.
            mIsTvtSdkExisted = m_tvtSdkPackList.isUrlSdkExist(url, SDKIndex);
            
            // The display module lives on the pack list and is built only when absent.
            // tvtDisconnectProcess disposes it and sets it to null, so the next connect creates a
            // fresh one that draws into this ActiveX control's window handle.
            if (m_tvtSdkPackList.mDisplayMod == null)
            {
                m_tvtSdkPackList.mDisplayMod = new DisplayMod((long)((AxGarraRex_VMS)TvtHandle).Handle);
                m_tvtSdkPackList.mDisplayMod.setBgColor(240, 240, 240);

                m_tvtSdkPackList.mDisplayMod.setDirect3dMode((int)(m_currentVideoMode));

                m_tvtSdkPackList.mDisplayMod.setMouseEventCallback(onDisplayModuleMouseEvent, 0);
                
            }
            // Set on every connect, including when an existing display module is reused.
            m_tvtSdkPackList.mDisplayMod.setIsRealTimeDecode(true);

            // The audio decoder and player are static on TvtSdkPackList, so all containers share
            // them; they take the handle of whichever container connects first and are not rebuilt
            // afterwards.
            if (TvtSdkPackList.mAudioDecoder == null)
            {
                TvtSdkPackList.mAudioDecoder = new GarraRexDecoderAudioDll((int)((AxGarraRex_VMS)TvtHandle).Handle);
            }

            if (TvtSdkPackList.mAudioPlayer == null)
            {
                TvtSdkPackList.mAudioPlayer = new GarraRexAudioDll((long)((AxGarraRex_VMS)TvtHandle).Handle);
            }
            
            // While connecting, the capture, DPTZ and spot-control icons are hidden and a
            // translated "Connecting <site>" message is shown; state 8 later clears the message
            // and shows the capture and DPTZ icons again.
            if (m_framePanelCtrl != null)
            {
                m_framePanelCtrl.SetDisplayCaptureIcon(false);
                m_framePanelCtrl.SetDisplayDPTZIcon(false);
                m_framePanelCtrl.SetSupportSpotControl(false);
                DisplayMessageInFramePanelCtrl(true, LangTranslator.Translate("Connecting") + " " + m_siteName);
                
            }

            TvtObject tempTvtObject = new TvtObject();
            // mCurrentCamIndex is one higher than the index the TvtObject and the event groups
            // use: camera index 3 gives mCamIndex 2.
            tempTvtObject.mCamIndex = m_tvtSdkPackList.mCurrentCamIndex - 1;
            tempTvtObject.mNetworkUrl = url;
            tempTvtObject.mPassword = m_tvtSdkPackList.mPassword;
            tempTvtObject.mSiteName = m_siteName;
            tempTvtObject.mSdkIndex = m_sdkIndex;

            tempTvtObject.mTvtOnError = new TvtSdkPackList.EventGroup.OnErrorCallback(onTvtError);
            tempTvtObject.mTvtOnEventChanged = new TvtSdkPackList.EventGroup.OnEventChangedCallback(onEventChanged);
            // The frame-ready delegate is cached in a field and reused across connects, so
            // tvtDisconnectProcess can remove exactly the instance registered here.
            if (mTvtOnFrameReady == null)
            {
                mTvtOnFrameReady = new TvtSdkPackList.EventGroup.OnFrameReadyCallback(onTvtLiveVideoReady);
            }
            tempTvtObject.mTvtOnFrameReady = mTvtOnFrameReady;

            tempTvtObject.mTvtOnAudioReady = new TvtSdkPackList.EventGroup.OnAudioReadyCallback(onTvtLiveAudioReady);

            tempTvtObject.mTvtOnRecStatusInfo = new TvtSdkPackList.EventGroup.OnRecStatusChangeCallback(onTvtRecStatusChange);

            tempTvtObject.mTvtOnSysStateChanged = new TvtSdkPackList.EventGroup.OnSysStateChangedCallback(onTvtSysStateChanged);
            
            tempTvtObject.mTvtOnRelayStatusInfo = new TvtSdkPackList.EventGroup.OnRelayStatusChangeCallback(onTvtRelayStatusChange);

            tempTvtObject.mUrl = url;
            tempTvtObject.mUsername = m_tvtSdkPackList.mUsername;
            // mConnectionType is fixed at 0, while the site's chosen connection type travels in
            // mConnectionMode together with the AutoNAT code and URL.
            tempTvtObject.mConnectionType = 0;
            tempTvtObject.mConnectionMode = m_tvtSdkPackList.mConnectionMode;
            tempTvtObject.mAutoNATCode = m_tvtSdkPackList.mAutoNATCode;
            tempTvtObject.mAutoNATUrl = m_tvtSdkPackList.mAutoNATUrl;

            m_tvtSdkPackList.setIconList();

            // A failed enqueue is only logged; the method still looks up the pack and, if one
            // exists, starts the connection routines.
            if (!m_tvtSdkPackList.addTvtObjectToQueue(url, tempTvtObject, SDKIndex))
            {
                TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] Connect to " + url + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ",Status=Cannot add to connection queue");
            }

            TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);

            // With no pack for the current URL, mTvtSdk keeps its previous value and no connection
            // routine is started.
            if (tvtPack == null)
                return;

            // mTvtSdk must be set here because onTvtSysStausChangeInMainThread drops every state
            // while it is null.
            mTvtSdk = tvtPack.mTvtSdk;
            
            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current URL = " + url + ",SiteName = " + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ",  1. Call Connect");

            // Starts processing the connection queue; the state handlers call this again to move
            // on to the next queued request.
            m_tvtSdkPackList.startTvtConnectionRoutines(url, SDKIndex);

        }

        /// <summary>
        /// Must be set before TvtConnectForMultiDisplay, because the playback manager is created
        /// only when this flag is true at that moment.
        /// </summary>
        public void SetIsPlaybackTvT(bool isPlaybackTvt)
        {
            m_isPlaybackTvt = isPlaybackTvt;
        }

        public bool GetIsPlaybackTvt()
        {
            return m_isPlaybackTvt;
        }

        /// <summary>
        /// Unpacks the ten-element array built by TvtConnectForMultiDisplay; the casts depend on
        /// the exact order used there.
        /// </summary>
        private void TvtConnectForMultiDisplayInMainThread(object state)
        {
            object[] temp = (object[])state;

            String url = (String)temp[0];
            String siteName = (String)temp[1];
            int maxNumOfCam = (int)temp[2];
            String username = (String)temp[3];
            String password = (String)temp[4];
            Panel[] displayPanelList = (Panel[])temp[5];
            String[] camNameList = (String[])temp[6];
            GarraRex.Objects.SiteObj.ConnectionTypes connectionTypes = (GarraRex.Objects.SiteObj.ConnectionTypes)temp[7];
            String autoNATCode = (String)temp[8];
            String autoNATUrl = (String)temp[9];

            // Credentials, site name and connection settings are written to the pack list on each
            // call, even when the playback manager already exists.
            if (m_tvtSdkPackList == null)
            {
                m_tvtSdkPackList = new TvtSdkPackList();
            }

            m_tvtSdkPackList.mUsername = username;
            m_tvtSdkPackList.mPassword = password;

            m_siteName = siteName;

            m_maxNumOfCam = maxNumOfCam;

            m_tvtSdkPackList.mConnectionMode = connectionTypes;
            m_tvtSdkPackList.mAutoNATCode = autoNATCode;
            m_tvtSdkPackList.mAutoNATUrl = autoNATUrl;

            // The playback manager is created once; later calls reuse it, with the panels and
            // display mode it was given the first time.
            if (m_isPlaybackTvt && m_playbackTvtManager == null)
            {
                // One native window handle per display panel, in the same order as
                // displayPanelList, so panel i and handle i refer to the same display.
                long[] displayModList = new long[displayPanelList.Length];
                for (int i = 0; i < displayModList.Length; i++)
                {
                    displayModList[i] = (long)displayPanelList[i].Handle;
                }

                m_playbackTvtManager = new PlaybackTvtManager(m_cultureInfo, displayPanelList.Length, m_uiContext, displayModList, displayPanelList, m_currentVideoMode);

                m_playbackTvtManager.OnSystemStateChangedEvent += new PlaybackTvtManager.SystemStateChangedEvent(m_playbackTvtManager_OnSystemStateChangedEvent);
                m_playbackTvtManager.OnRecordingLogReadyEvent += new PlaybackTvtManager.RecordingLogReadyEvent(m_playbackTvtManager_OnRecordingLogReadyEvent);
                m_playbackTvtManager.OnErrorEvent += new PlaybackTvtManager.ErrorEvent(m_playbackTvtManager_OnErrorEvent);
                m_playbackTvtManager.OnPlaybackEvent += new PlaybackTvtManager.PlaybackEvent(m_playbackTvtManager_OnPlaybackEvent);
                m_playbackTvtManager.OnMouseDoubleClickedEvent += new PlaybackTvtManager.MouseDoubleClickedEvent(m_playbackTvtManager_OnMouseDoubleClickedEvent);
                // OnSearchStatus and OnBackupStatus both bind to overloads of the same name. The
                // delegate type picks the overload: search results go to m_onTvtSearchStatus and backup progress
                // goes to m_onTvtBackupStatus.
                m_playbackTvtManager.OnSearchStatus += new PlaybackTvtManager.SearchStatus(m_playbackTvtManager_OnBackupStatus);
                m_playbackTvtManager.OnBackupStatus += new PlaybackTvtManager.BackupStatus(m_playbackTvtManager_OnBackupStatus);

            }

            // The camera name list is replaced on every call.
            m_playbackTvtManager.SetCamNameList(camNameList);

            // The connection continues asynchronously in onSlinkResolveDone once the URL has been
            // resolved.
            m_mySlinkManager.resolve(url, new OnSlinkResolveDone(onSlinkResolveDone));
        }

        /// <summary>
        /// Backup (footage extraction) progress: relays the state and a progress value to
        /// m_onTvtBackupStatus with this container as sender.
        /// </summary>
        void m_playbackTvtManager_OnBackupStatus(FootageExtractionCtrl.FootageExtractionForTvtManager.TvtFootageExtractionInfo.TvtFootageExtractionStates status, int progress)
        {
            if (m_onTvtBackupStatus != null)
            {
                m_onTvtBackupStatus(this, status, progress);
            }
        }

        /// <summary>
        /// Search progress: relays the status and the recording log list to m_onTvtSearchStatus.
        /// </summary>
        void m_playbackTvtManager_OnBackupStatus(PlaybackTvtManager.TvtSearchProgressStatus status, List<FootageExtractionForTvtManager.TvtRecLog> tvtRecLog)
        {
            if (m_onTvtSearchStatus != null)
            {
                m_onTvtSearchStatus(this, status, tvtRecLog);
            }
        }

        /// <summary>
        /// Relays the double-clicked camera index with this container, not the manager, as sender.
        /// </summary>
        void m_playbackTvtManager_OnMouseDoubleClickedEvent(object sender, int camIdx)
        {
            if (OnTvtMouseDoubleClickedEvent != null)
            {
                OnTvtMouseDoubleClickedEvent(this, camIdx);
            }

        }

        /// <summary>
        /// Uses Send rather than Post, so the caller blocks until the UI thread has finished the
        /// setup; tvtConnect, by contrast, returns before its posted work runs.
        /// </summary>
        public void TvtConnectForMultiDisplay(String url, String siteName, int maxNumOfCam, String username, String password, Panel[] displayPanelList, String[] camNameList, GarraRex.Objects.SiteObj.ConnectionTypes connectionTypes, String autoNATCode, String autoNATUrl)
        {
            m_uiContext.Send(this.TvtConnectForMultiDisplayInMainThread, new object[] { url, siteName, maxNumOfCam, username, password, displayPanelList, camNameList , connectionTypes, autoNATCode, autoNATUrl });
        }

        /// <summary>
        /// Relays playback events tagged with this container's SDK index.
        /// </summary>
        void m_playbackTvtManager_OnPlaybackEvent()
        {
            if (OnPlaybackEvent != null)
            {
                OnPlaybackEvent(this, m_sdkIndex);
            }
        }

        /// <summary>
        /// Maps playback manager error codes onto the alarm codes passed to OnErrorEvent. Only -2002 gets its
        /// own alarm, -2001. Every other code, including unknown ones, becomes -2103.
        /// </summary>
        void m_playbackTvtManager_OnErrorEvent(int errCode)
        {
            short alarmType = 0;
            switch (errCode)
            {
                case -2001: alarmType = -2103; break;
                case -2002: alarmType = -2001; break;
                case -2000: alarmType = -2103; break;
                case -2003: alarmType = -2103; break;
                case -1005: alarmType = -2103; break;
                default: alarmType = -2103; break;
            }

            if (OnErrorEvent != null)
            {
                OnErrorEvent(this, m_sdkIndex, alarmType, 0);
            }

        }

        /// <summary>
        /// Relays the recording-log-ready notification with this container as sender.
        /// </summary>
        void m_playbackTvtManager_OnRecordingLogReadyEvent()
        {
            if (OnRecordingLogFileGeneratedEvent != null)
            {
                OnRecordingLogFileGeneratedEvent(this);
            }
        }

        /// <summary>
        /// Playback system states: 0 goes to OnDisconnectedEvent, 1 goes to OnConnectingEvent, and 4 reapplies text and ratio
        /// settings before raising OnConnectedEvent. States 2 and 3, and any others, are ignored.
        /// </summary>
        void m_playbackTvtManager_OnSystemStateChangedEvent(int sysState)
        {
            switch (sysState)
            {
                case 0:
                    if (OnDisconnectedEvent != null)
                    {
                        OnDisconnectedEvent(this, m_sdkIndex);
                    }
                    break;
                case 1:
                    if (OnConnectingEvent != null)
                    {
                        OnConnectingEvent(this, m_sdkIndex);
                    }
                    break;
                case 4:
                    // The stored text and colour settings and the video ratio are reapplied on
                    // each connect, so values chosen earlier take effect on the new session.
                    if (m_playbackTvtManager != null)
                    {
                        m_playbackTvtManager.SetDisplayText(m_lastVideoDisplayTextEnabled, m_lastSelectedVideoDisplayTextColor);
                    }
                    

                    if (m_playbackTvtManager != null)
                    {
                        m_playbackTvtManager.SetDisplayVideoRatio(m_displayVideoRatio);
                    }
                    if (OnConnectedEvent != null)
                    {
                        OnConnectedEvent(this, m_sdkIndex);
                    }
                    break;
                case 2:
                case 3:
                    break;
            }
        }

        /// <summary>
        /// Always returns true. Success or failure is reported later through OnConnectingEvent,
        /// OnConnectedEvent, OnDisconnectedEvent and the state callbacks, not through the return
        /// value.
        /// </summary>
        public bool tvtConnect(String url, String siteName, String username, String password, int currentCamIndex, int deviceType, GarraRex.Objects.SiteObj.ConnectionTypes connectionType, String autoNATCode, String autoNATUrl)
        {   
            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + url + ",SiteName=" + siteName + ",CamIdx=" + currentCamIndex + ", SDKContainer->tvtConnect");
            if (m_tvtSdkPackList == null)
            {
                m_tvtSdkPackList = new TvtSdkPackList();
            }
                        
            m_siteName = siteName;
            // mIsConnecting makes the state 8 handler run its live-start setup; that handler
            // clears the flag, so the setup runs once per call.
            m_tvtSdkPackList.mIsConnecting = true;

            m_isFirstRecordingInfoReceived = true;
            m_tvtSdkPackList.mCurrentCamIndex = currentCamIndex;
            m_tvtSdkPackList.mUsername = username;
            m_tvtSdkPackList.mPassword = password;

            m_tvtSdkPackList.mUrl = url;
            m_tvtSdkPackList.mSdkIndex = SDKIndex;

            // In AutoNAT mode mUrl holds the AutoNAT code instead of the URL, so later code
            // reading mUrl (disconnect, pack lookups) uses the same key that
            // TvtConnectInMainThread receives.
            if (connectionType == GarraRex.Objects.SiteObj.ConnectionTypes.AutoNAT)
            {
                m_tvtSdkPackList.mUrl = autoNATCode;
            }


            m_tvtSdkPackList.mDeviceType = deviceType;
            m_tvtSdkPackList.mConnectionMode = connectionType;
            m_tvtSdkPackList.mAutoNATCode = autoNATCode;
            m_tvtSdkPackList.mAutoNATUrl = autoNATUrl;

            // Marks the first maxNumOfCam entries of m_associatedCamList as associated and the
            // rest as not. With 4 cameras and a longer array, entries 0–3 become true and every
            // later entry false.
            int maxNumOfCam = MySiteTreeViewManager.GetMaxNumOfCam(m_siteID);
            for (int i = 0; i < m_associatedCamList.Length; i++)
            {
                if (i < maxNumOfCam)
                {
                    m_associatedCamList[i] = true;
                }
                else
                {
                    m_associatedCamList[i] = false;
                }
            }

            // Call tvt connect, since tvt connect within an UI control, it has to handle it at UI thread
            if (connectionType == GarraRex.Objects.SiteObj.ConnectionTypes.AutoNAT)
            {
                // Only the AutoNAT path raises OnConnectingEvent here; the resolve path leaves it
                // to what runs after resolution.
                if (OnConnectingEvent != null)
                {
                    OnConnectingEvent(this, m_sdkIndex);
                }

                if (m_uiContext != null)
                {
                    // Post queues the work on the UI thread and returns immediately, so this
                    // method returns before the connection object is built.
                    m_uiContext.Post(this.TvtConnectInMainThread, m_tvtSdkPackList.mAutoNATCode);
                }
            }
            else
            {
                m_mySlinkManager.resolve(url, new OnSlinkResolveDone(onSlinkResolveDone));
            }

            return true;
        }

        /// <summary>
        /// Forwards only the mouse action and screen coordinates with this slot's index; the
        /// texture position, modifier keys and button states are dropped.
        /// </summary>
        void onDisplayModuleMouseEvent(int mouseAction, long hitTexHandle, int texX, int texY, int x, int y, bool isShift, bool isControl, bool isMouseLD, bool isMouseMD, bool isMouseRD, long user)
        {
            if (m_onDisplayModuleMouseEvent != null)
            {
                m_onDisplayModuleMouseEvent(this, m_sdkIndex, mouseAction, x, y);
            }
        }

        /// <summary>
        /// Removes this slot's callbacks from the pack's event group for its camera, frees textures
        /// and the shared display module, drops the URL entry, then clears the frame message and
        /// raises OnDisconnectedEvent before resetting fields. mUrl and mCurrentCamIndex are read before
        /// ResetVariables runs, because it may change them.
        /// </summary>
        private void tvtDisconnectProcess()
        {
            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", Disconnect process");

            String lastUrl = m_tvtSdkPackList.mUrl;
            TvtSdkPackList.TvtPack lastTvtPack = GetTvtPack(m_tvtSdkPackList);
            int lastCamIndex = m_tvtSdkPackList.mCurrentCamIndex - 1;

            if (lastTvtPack != null)
            {
                // The frame-ready callback is removed with the cached field instance that
                // TvtConnectInMainThread registered, so the same delegate object is used both
                // times.
                lastTvtPack.mEventGroup[lastCamIndex].removeOnFrameReadyCallback(mTvtOnFrameReady);

                lastTvtPack.mEventGroup[lastCamIndex].removeOnAudioReadyCallback(new TvtSdkPackList.EventGroup.OnAudioReadyCallback(onTvtLiveAudioReady));
                // System-state removal passes both the one-based camera index and this slot's SDK
                // index.
                lastTvtPack.mEventGroup[lastCamIndex].removeOnSysStateChangedCallback(m_tvtOnSysStateChangedCallback, m_tvtSdkPackList.mCurrentCamIndex, SDKIndex);

                lastTvtPack.mEventGroup[lastCamIndex].removeOnErrorCallback(new TvtSdkPackList.EventGroup.OnErrorCallback(onTvtError));
                lastTvtPack.mEventGroup[lastCamIndex].removeOnEventChangedCallback(new TvtSdkPackList.EventGroup.OnEventChangedCallback(onEventChanged));

                lastTvtPack.mEventGroup[lastCamIndex].removeOnRecStatusChangeCallback(new TvtSdkPackList.EventGroup.OnRecStatusChangeCallback(onTvtRecStatusChange));

            }
            // Textures are cleared before the display module is disposed.
            m_tvtSdkPackList.clearAllTexture();

            
            if (m_tvtSdkPackList.mDisplayMod != null)
            {
                m_tvtSdkPackList.mDisplayMod.clearScreen();
                m_tvtSdkPackList.mDisplayMod.dispose();
                m_tvtSdkPackList.mDisplayMod = null;
            }

            // Uses the URL read at the start of the method, keyed the same way as the queued
            // entry.
            m_tvtSdkPackList.removeObjectUrlSdk(lastUrl, SDKIndex);
                

            // The frame message is cleared before OnDisconnectedEvent is raised and before fields
            // are reset.
            DisplayMessageInFramePanelCtrl(false, "");

            if (OnDisconnectedEvent != null)
            {
                OnDisconnectedEvent(this, m_sdkIndex);
            }
            ResetVariables();
        }

        private void onTvtSysStateChanged(int camId, int status, long pUserHandle)
        {
            // TvtSysStateChangeObj is a value type filled field by field. It is boxed when posted,
            // so the UI thread handler gets its own copy.
            TvtSysStateChangeObj sysStateObj;
            sysStateObj.state = status;
            sysStateObj.camId = camId;
            // The user handle carries the SDK index the callback was registered for. A value of -1
            // is not tied to any slot and is passed on by every container; any other value is
            // handled only by the container with that index, so a handle of 2 is skipped by
            // container 1.
            sysStateObj.sdkIdx = (int)pUserHandle;

            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", onTvtSysStateChanged=" + status + ",sysStateObj.sdkIdx=" + sysStateObj.sdkIdx);

            if (sysStateObj.sdkIdx != -1)
            {
                if (SDKIndex != sysStateObj.sdkIdx)
                {
                    TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", Skipped onTvtSysStateChanged");
                    return;
                }
            }

            // Callbacks arrive from the SDK; posting moves handling to the UI thread and returns
            // at once. With no UI context the state change is only logged.
            if (m_uiContext != null)
            {
                m_uiContext.Post(this.onTvtSysStausChangeInMainThread, sysStateObj);
            }
            
        }

        /// <summary>
        /// True only when the site has exactly one camera. Authorization checks are then skipped
        /// both in state 8 and in onTvtLiveAudioReady.
        /// </summary>
        private bool GetIsMPUsingTvtSdk()
        {
            int maxNumOfCam = MySiteTreeViewManager.GetMaxNumOfCam(m_siteID);
            if (maxNumOfCam == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        

        /// <summary>
        /// Runs on the UI thread and dispatches on the posted state. m_tvtSysState records every
        /// state that gets past the mTvtSdk check, including values no case handles.
        /// </summary>
        private void onTvtSysStausChangeInMainThread(object state)
        {
            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", onTvtSysStausChangeInMainThread,mTvtSdk");

            // mTvtSdk is set only once TvtConnectInMainThread has found a pack; until then every
            // state is dropped and m_tvtSysState is not updated.
            if (mTvtSdk == null)
            {
                TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", onTvtSysStausChangeInMainThread,mTvtSdk=null");
                return;
            }

            TvtSysStateChangeObj sysStateObj = (TvtSysStateChangeObj)state;

            

            int status = sysStateObj.state;
            
            m_tvtSysState = status;
            
            switch (status)
            {
                // Idle state: the frame buffer is freed and the URL and pack are captured before
                // tvtDisconnectProcess resets fields. The saved values are then used to clear the
                // busy and disconnecting flags and to advance the queue.
                case 0:
                        deleteTvtFrameBuffer();

                        String lastUrl = m_tvtSdkPackList.mUrl;
                        TvtSdkPackList.TvtPack lastTvtPack = GetTvtPack(m_tvtSdkPackList);
                        
                        tvtDisconnectProcess();

                        lastTvtPack.mIsConnectQueueBusy = false;
                        m_tvtSdkPackList.mIsDisconnecting = false;
                        TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + lastUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 6 (In idle status) sdk should released");
                        m_tvtSdkPackList.startTvtConnectionRoutines(lastUrl, SDKIndex);
                    break;

                // Connected state: the pack is marked connected with its error cleared, and the
                // SDK's sensor output count becomes m_maxNumOfSwitches.
                case 4:
                    {
                        String url = m_tvtSdkPackList.mUrl;
                        TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + url + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 2.1 In connected status");

                        int camIndex = m_tvtSdkPackList.mCurrentCamIndex;
                        TvtSdkPackList.TvtPack pack = GetTvtPack(m_tvtSdkPackList);
                        if (!pack.mIsConnected)
                        {
                            pack.mIsConnected = true;
                            pack.mIsError = false;
                        }

                        m_maxNumOfSwitches = pack.mTvtSdk.getTotalSensorOutputSize();
                        AsyncLogWriter.logMessage(this,"tvt,m_maxNumOfSwitches="+m_maxNumOfSwitches);

                        // SetCamMask takes the zero-based camera index; on success the pack's
                        // combined mask is pushed to the SDK. On failure, state 9 is fired to this
                        // camera's event group, and if that fire returns false the queue is
                        // released and the routines restarted.
                        if (pack.SetCamMask(m_tvtSdkPackList.mCurrentCamIndex - 1, true))
                        {
                            int camMask = pack.mCamMask;
                            mTvtSdk.setCamMask(camMask);
                        }
                        else
                        {
                            if (!pack.mEventGroup[camIndex - 1].fireOnSysStateChangedCallback(camIndex, 9, 0))
                            {
                                pack.mIsConnectQueueBusy = false;
                                m_tvtSdkPackList.startTvtConnectionRoutines(url, SDKIndex);
                            }
                        }
                        break;
                    }

                // Live-started state: the work runs only while mIsConnecting is set, and is
                // cleared here, so repeated state-8 callbacks after the first do nothing.
                case 8:
                    {
                        TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 2.2 In Start Live statusIs Connecting = " + m_tvtSdkPackList.mIsConnecting);

                        if (m_tvtSdkPackList.mIsConnecting)
                        {

                            DisplayMessageInFramePanelCtrl(false, "");

                            m_tvtSdkPackList.mIsConnecting = false;

                            String url = m_tvtSdkPackList.mUrl;

                            TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                            int camIndex = m_tvtSdkPackList.mCurrentCamIndex - 1;

                            bool mpUsingTvtSdk = GetIsMPUsingTvtSdk();

                            bool isAuthorize;
                            // Single-camera sites count as authorized; otherwise the pack's SDK is
                            // asked about the zero-based camera index.
                            if (mpUsingTvtSdk)
                            {
                                isAuthorize = true;
                            }
                            else
                            {
                                isAuthorize = tvtPack.mTvtSdk.isAuthorise(0, camIndex);
                            }
                            
                            
                            // When authorized, the recording-off icon is shown and the
                            // recording-on icon hidden for this camera, and the overlay text
                            // becomes "site: camera name", visible according to the last text
                            // setting.
                            if (isAuthorize)
                            {
                                m_tvtSdkPackList.setIsEnableIcon(true,GarraRexOnScreenIcon.recOff32x32, camIndex, 0,-1, false);
                                m_tvtSdkPackList.setIsEnableIcon(false, GarraRexOnScreenIcon.recOn32x32, camIndex, 0, -1, false);
                                m_tvtSdkPackList.setIsEnableText(m_lastVideoDisplayTextEnabled, 0, m_siteName + ": " + MySiteTreeViewManager.GetCameraName(m_siteID,camIndex));

                            }


                            int totalAudioSize = mTvtSdk.getTotalAudioSize();
                            int totalCamSize = mTvtSdk.getTotalCamSize();
                            // Audio is enabled only when the SDK reports audio; the number of
                            // audio sources and maxAudioChannel are then set to the camera count,
                            // not the audio count.
                            if (totalAudioSize > 0)
                            {
                                m_tvtSdkPackList.mNumOfAudioSource = totalCamSize;
                                m_currentAudioSetting.maxAudioChannel = (short)totalCamSize;
                                m_currentAudioSetting.isSupportMultiPA = false;
                                m_currentAudioSetting.audioReceptionEnable = true;
                                m_currentAudioSetting.maxPAChannel = 1;
                                m_currentAudioSetting.currentPAChannel = 1;
                                m_currentAudioSetting.isPAUsingByOthers = false;
                                m_currentAudioSetting.paEnable = false;

                                m_currentAudioSetting.paInstalled[0] = true;
                                m_currentAudioSetting.paInternal[0] = true;

                                int arrLength = m_currentAudioSetting.audioReceptionInstalled.Length;
                                for (int i = 0; i < arrLength; i++)
                                {
                                    // An entry is installed if it is below the audio count, or
                                    // between MAX_NUM_OF_CAM_BEFORE_1_22 and the camera count.
                                    // With 4 audio channels and 32 cameras, entries 0–3 and those
                                    // from that constant up to 31 are installed, and the gap in
                                    // between is not.
                                    if (i < totalAudioSize || (i < totalCamSize && i >= ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM_BEFORE_1_22))
                                    {
                                        m_currentAudioSetting.audioReceptionInstalled[i] = true;
                                        m_currentAudioSetting.audioReceptionInternal[i] = true;
                                    }
                                    else
                                    {
                                        m_currentAudioSetting.audioReceptionInstalled[i] = false;
                                        m_currentAudioSetting.audioReceptionInternal[i] = false;
                                    }
                                }
                                // Granting the audio group right here lets the account-info event
                                // below advertise audio.
                                m_garraRexAccountRight.groupRight[Convert.ToInt32(GroupRights.Audio)] = true;
                            }
                            else
                            {
                                // Without audio, only the channel count and enable flags are
                                // reset; the per-channel arrays and PA settings keep their earlier
                                // values.
                                m_currentAudioSetting.maxAudioChannel = 0;
                                m_currentAudioSetting.isSupportMultiPA = false;
                                m_currentAudioSetting.audioReceptionEnable = false;
                            }

                            // The queue is released before the connected and live events are
                            // raised and before the routines are restarted.
                            tvtPack.mIsConnectQueueBusy = false;

                            if (m_framePanelCtrl != null)
                            {
                                m_framePanelCtrl.SetShowLogo(false);
                            }


                            if (OnConnectedEvent != null)
                            {
                                OnConnectedEvent(this, m_sdkIndex);
                            }
                            if (OnLiveEvent != null)
                            {
                                OnLiveEvent(this, m_sdkIndex);
                            }
                            // The account-info and PA-channel events are raised only when audio
                            // exists. The PA event receives the source count (the camera count)
                            // and the zero-based camera index.
                            if (totalAudioSize > 0)
                            {
                                
                                if (m_onAccountInfoReceivedEvent != null)
                                {
                                    m_onAccountInfoReceivedEvent(this, m_sdkIndex, m_garraRexAccountRight);
                                }
                                
                                
                                if (m_onPAChannelReceivedEvent != null)
                                {
                                    m_onPAChannelReceivedEvent(this, m_sdkIndex, m_tvtSdkPackList.mNumOfAudioSource, camIndex);
                                }

                            }

                            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + url + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 3. In Start Live status, next connection queue");
                            // Advances the queue so the next waiting camera request can connect.
                            m_tvtSdkPackList.startTvtConnectionRoutines(url, SDKIndex);

                            // Restores the capture and DPTZ icons hidden by
                            // TvtConnectInMainThread.
                            if (m_framePanelCtrl != null)
                            {
                                m_framePanelCtrl.SetDisplayCaptureIcon(true);
                                m_framePanelCtrl.SetDisplayDPTZIcon(true);
                            }

                        }
                        break;
                    }
                // Stop-live state does disconnect work only while mIsDisconnecting is set. If this
                // is the pack's last camera and there is no error, it only marks the pack
                // disconnected and calls disconnect; tvtDisconnectProcess is not run on that path.
                case (int)GarraRexSysState.kSysStateStopLive:
                    {
                        TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 5. In Stop Live status,m_tvtSdkPackList.mIsDisconnectin=" + m_tvtSdkPackList.mIsDisconnecting);

                        if (m_tvtSdkPackList.mIsDisconnecting)
                        {
                            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 5.1 In Stop Live status,  sdk disconnecting");
                            String url = m_tvtSdkPackList.mUrl;
                            TvtSdkPackList.TvtPack pack = GetTvtPack(m_tvtSdkPackList);

                            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 5.1.1 In Stop Live status,  tvtPack.isLastCamera()=" + pack.isLastCamera() + ",tvtPack.mIsError=" + pack.mIsError);

                            if (pack.isLastCamera() && !pack.mIsError)
                            {

                                TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + m_tvtSdkPackList.mUrl + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 5.3 In Stop Live status,  Last camera without error");
                                pack.mIsConnected = false;
                                mTvtSdk.disconnect();

                            }
                            else
                            {
                                if (pack.mIsError)
                                {
                                    pack.mIsConnected = false;
                                }


                                tvtDisconnectProcess();

                                m_tvtSdkPackList.mIsDisconnecting = false;
                                pack.mIsConnectQueueBusy = false;

                                TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + url + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 5.2 In Stop Live status, next disconnect queue");
                                m_tvtSdkPackList.startTvtConnectionRoutines(url, SDKIndex);

                                

                                deleteTvtFrameBuffer();
                            }

                        }

                        // The logo is shown on every stop-live, whether or not a disconnect is in
                        // progress.
                        if (m_framePanelCtrl != null)
                        {
                            m_framePanelCtrl.SetShowLogo(true);
                        }

                        break;
                    }

                // Already-stopped state: the queue is released and advanced, and nothing else
                // changes.
                case 10:
                        {
                            String url = m_tvtSdkPackList.mUrl;
                            TvtSdkPackList.TvtPack pack = GetTvtPack(m_tvtSdkPackList);
                            pack.mIsConnectQueueBusy = false;
                            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current url = " + url + ",SiteName=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + " ** In already Stopped Live status, **. next disconnect queue");
                            m_tvtSdkPackList.startTvtConnectionRoutines(url, SDKIndex);
                        }
                    break;
                // State 7 only increments the pack list's reconnect counter.
                case 7:
                    {
                        String url = m_tvtSdkPackList.mUrl;
                        TvtSdkPackList.TvtPack pack = GetTvtPack(m_tvtSdkPackList);
                        m_tvtSdkPackList.mNumOfReconnect++;
                    }
                    break;
            }
        }

        /// <summary>
        /// Plays live audio only when several filters all pass: the SDK is present, the channel is
        /// in range, the channel is this slot's zero-based camera and the pack's current audio
        /// channel, and this URL is the currently selected site URL.
        /// </summary>
        private void onTvtLiveAudioReady(int userId, int audioCh, int audioSize, long userHandle)
        {
            if (mTvtSdk == null)
                return;

            if (audioCh < 0 || audioCh >= Global.MAX_NUM_OF_CAMERA)
                return;

            if (audioCh != m_tvtSdkPackList.mCurrentCamIndex - 1)
                return;

            String url = m_tvtSdkPackList.mUrl;
            TvtSdkPackList.TvtPack pack = GetTvtPack(m_tvtSdkPackList);

            if (audioCh != pack.mCurrentAudioId || !url.Equals(TvtSdkPackList.mCurrentSelectedTVTSiteUrl))
                return;

            bool mpUsingTvtSdk = GetIsMPUsingTvtSdk();
            bool isAuthorize;

            // Authorization is checked per channel only for multi-camera sites, matching the check
            // in state 8.
            if (!mpUsingTvtSdk)
            {
                isAuthorize = mTvtSdk.isAuthorise(0, audioCh);
                
                if (!isAuthorize)
                {
                    return;
                }
            }

            bool outIsIframe = false;
            System.DateTime outLocalTimestamp = DateTime.MinValue;
            bool outEnableEncryption = false;
            int outEncryptedSize = 0;
            int outDecryptedSize = 0;

            // No audio is pulled while a disconnect is in progress.
            if (!m_tvtSdkPackList.mIsDisconnecting)
            {
                // Fills the pack list's mAudioBuffer for this channel; outDecryptedSize, not
                // audioSize, is then the length handed to the decoder.
                bool rtn_val = mTvtSdk.getAudioByBuffer(audioCh, ref outIsIframe, ref outEncryptedSize, ref outLocalTimestamp, m_tvtSdkPackList.mAudioBuffer, audioSize, ref outDecryptedSize);

                if (rtn_val && TvtSdkPackList.mAudioDecoder != null)
                {
                    // The decode rate is set before every decode call, because the decoder is
                    // static and shared by all containers.
                    TvtSdkPackList.mAudioDecoder.PcmSetDecodeRate(64001);
                    // Decoded samples go to mAudioOutBuffer and are played only when the decoder
                    // returns a positive size.
                    int decodedSize = TvtSdkPackList.mAudioDecoder.PcmDecodeAudio(m_tvtSdkPackList.mAudioBuffer, outDecryptedSize, m_tvtSdkPackList.mAudioOutBuffer);
		            if(decodedSize > 0)
		            {
                            TvtSdkPackList.mAudioPlayer.FillData(m_tvtSdkPackList.mAudioOutBuffer, decodedSize);
		            }
                }

            }

        }
        
        
    }
}
