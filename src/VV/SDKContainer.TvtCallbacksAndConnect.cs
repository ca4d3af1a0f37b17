/*
 * Handles callbacks from the TELREVEX DVR SDK held in mTvtSdk and exposes connect and playback
 * helpers for the GarraRexVMS live and playback SDKs. Live frames are copied into a native frame
 * buffer on the SDK's calling thread and handed to the display module. Errors, relay changes,
 * recording changes, event changes and finished log replies are posted through m_uiContext and
 * handled on the UI thread, which then raises this class's events. The shared state lives in
 * m_tvtSdkPackList: frame buffer, 1-based current camera index, log file path, log header and
 * collected event items. A log request must register tvtOnRequestLogInfo before asking the SDK,
 * and the UI-thread handler removes that callback once the file is written.
 */
using System;

namespace VV
{
    public partial class SDKContainer
    {
        #region TVT methods
        /// <summary>
        /// Runs once per live frame and acts only for the camera on screen. It fills the frame
        /// buffer, hands it to the display module with aspect ratio, overlay text and colours, and
        /// then picks main or sub stream for that camera. Any guard that fails drops the frame
        /// without changing state.
        /// </summary>
        private void onTvtLiveVideoReady(int userId, int camId, int width, int height, long userHandle, int size, int codec)
        {            
            if (mTvtSdk == null || m_tvtSdkPackList.mIsDisconnecting)
                return;

            // The range check matters because camId later indexes m_tvtUseMainStreamCamList.
            if (camId < 0 || camId >= Global.MAX_NUM_OF_CAMERA)
                return;

            // mCurrentCamIndex is 1-based while camId is 0-based, so index 3 accepts only camId 2.
            // Frames from every other camera are ignored.
            if (camId != (m_tvtSdkPackList.mCurrentCamIndex - 1))
                return;

            // The authorisation check runs only when GetIsMPUsingTvtSdk returns false. Otherwise
            // the frame is shown without it.
            bool mpUsingTvtSdk = GetIsMPUsingTvtSdk();
            if (mpUsingTvtSdk == false)
            {
                bool isAuthorised = mTvtSdk.isAuthorise(0, camId);
                if (isAuthorised == false)
                    return;
            }

            bool hasAudio = false;
            int frameWidth = width, frameHeight = height;
            DateTime recordDate = DateTime.MinValue;
            string ext = "";
            bool result;
            DateTime dateTime = DateTime.MinValue;
            
            // The disconnect flag is tested again after the authorisation call, so a disconnect
            // that began in the meantime stops the frame before any buffer work.
            if (m_tvtSdkPackList.mIsDisconnecting)
                return;

            // The default size assumes 4 bytes per pixel, so a 1920x1080 frame needs 8,294,400
            // bytes. In Direct3D hardware-decode mode the size reported by the SDK is used
            // instead.
            int bufferSize = width * height * 4;
            if (TvtSdkPackList.mVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode)
            {
                bufferSize = size;
            }

            // The buffer is reallocated only when none exists or the needed size changed, so
            // frames of the same size reuse it. The old buffer is deleted and both fields zeroed
            // before the new one is made, so the fields never refer to a freed buffer.
            if (m_tvtSdkPackList.mFrameBuffer == 0 || m_tvtSdkPackList.mFrameBufferSize != bufferSize)
            {
                //delete the old frame bufer
                if (m_tvtSdkPackList.mFrameBuffer != 0)
                {
                    GarraRex.DisplayMod.frameBufferDelete(m_tvtSdkPackList.mFrameBuffer);
                    m_tvtSdkPackList.mFrameBuffer = 0;
                    m_tvtSdkPackList.mFrameBufferSize = 0;
                }
                m_tvtSdkPackList.mFrameBufferSize = bufferSize;
                m_tvtSdkPackList.mFrameBuffer = GarraRex.DisplayMod.frameBufferNew(m_tvtSdkPackList.mFrameBufferSize);
            }

            // The SDK writes the frame into the buffer and, through the ref arguments, returns the
            // real frame size, audio flag, record date and frame time. The panel size is passed so
            // the SDK knows the display area.
            result = mTvtSdk.getFrameByBuffer(camId, ref hasAudio, ref frameWidth, ref frameHeight, ref recordDate, ref ext, m_tvtSdkPackList.mFrameBuffer, m_framePanelCtrl.Width, m_framePanelCtrl.Height, ref dateTime);
            if (result && m_tvtSdkPackList.mDisplayMod != null)
            {
                // R4To3 gives 4/3, about 1.333. R16To9 and every other setting give 16/9, about
                // 1.778.
                float videoAspectRatio = 0.0f;
                if (m_displayVideoRatio == GarraRex.Objects.DisplayVideoRatio.R16To9)
                {
                    videoAspectRatio = (float)16 / (float)9;
                }
                else if (m_displayVideoRatio == GarraRex.Objects.DisplayVideoRatio.R4To3)
                {
                    videoAspectRatio = (float)4 / (float)3;
                }
                else
                {
                    videoAspectRatio = (float)16 / (float)9;
                }

                // Parser mode 1 goes with the 4-bytes-per-pixel buffer and mode 6 with the
                // hardware-decode buffer, matching the size chosen above.
                int parserMode = 1;
                if (TvtSdkPackList.mVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode)
                    parserMode = 6;

                // The record date is passed as text in dd/MM/yyyy HH:mm:ss format using
                // m_cultureInfo. The frame time is passed as separate year-to-millisecond parts.
                m_tvtSdkPackList.mDisplayMod.SetFrameBufferInfo(m_tvtSdkPackList.mFrameBuffer,
                                    frameWidth,  
                                    frameHeight,
                                    videoAspectRatio, 
                                    parserMode, 
                                    recordDate.ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo),
                                    codec,
                                    dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Millisecond,
                                    1
                                    );

                // Each text colour comes with an outline colour: black, blue and red text get a
                // light outline (230), green, white and yellow text get a black outline. Any other
                // value gives grey text (50) with a near-white outline (250).
                int r, g, b, outLineR, outLineG, outLineB;
                switch (m_lastSelectedVideoDisplayTextColor)
                {
                    case VideoDisplayTextColor.Black:
                        r = 0;
                        g = 0;
                        b = 0;
                        outLineR = 230;
                        outLineG = 230;
                        outLineB = 230;
                        break;
                    case VideoDisplayTextColor.Blue:
                        r = 0;
                        g = 0;
                        b = 255;
                        outLineR = 230;
                        outLineG = 230;
                        outLineB = 230;
                        break;
                    case VideoDisplayTextColor.Green:
                        r = 0;
                        g = 255;
                        b = 0;
                        outLineR = 0;
                        outLineG = 0;
                        outLineB = 0;
                        break;
                    case VideoDisplayTextColor.Red:
                        r = 255;
                        g = 0;
                        b = 0;
                        outLineR = 230;
                        outLineG = 230;
                        outLineB = 230;
                        break;
                    case VideoDisplayTextColor.White:
                        r = 230;
                        g = 230;
                        b = 230;
                        outLineR = 0;
                        outLineG = 0;
                        outLineB = 0;
                        break;
                    case VideoDisplayTextColor.Yellow:
                        r = 255;
                        g = 249;
                        b = 7;
                        outLineR = 0;
                        outLineG = 0;
                        outLineB = 0;
                        break;
                    default:
                        r = 50;
                        g = 50;
                        b = 50;
                        outLineR = 250;
                        outLineG = 250;
                        outLineB = 250;
                        break;
                }

                // Overlay slot 0 shows "site: camera" and slot 1 the record time. Both slots are
                // turned on or off by the same m_lastVideoDisplayTextEnabled flag.
                m_tvtSdkPackList.setIsEnableText(m_lastVideoDisplayTextEnabled, 0, m_siteName + ": " + MySiteTreeViewManager.GetCameraName(m_siteID, camId));
                m_tvtSdkPackList.setIsEnableText(m_lastVideoDisplayTextEnabled, 1, recordDate.ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo));

                m_tvtSdkPackList.setTextColor(0, r, g, b, outLineR, outLineG, outLineB);
                m_tvtSdkPackList.setTextColor(1, r, g, b, outLineR, outLineG, outLineB);

                // The buffer goes to the display only after the text and colours are set, so the
                // overlay matches this frame.
                m_tvtSdkPackList.mDisplayMod.setFrameBuffer(m_tvtSdkPackList.mFrameBuffer);
            }

            // Device types 0, 1 and 2 each read their own limit setting. Only AUTO lets the panel
            // width pick the stream, and any other device type keeps the default of true.
            bool use_main_task = true;
            if (m_tvtSdkPackList.mDeviceType == 0)
            {
                if (m_lanSetting == LiveResolutionLimitSettings.AUTO)
                    use_main_task = true;
                else
                    use_main_task = false;
            }
            else if (m_tvtSdkPackList.mDeviceType == 1)
            {
                if (m_bbSetting == LiveResolutionLimitSettings.AUTO)
                    use_main_task = true;
                else
                    use_main_task = false;
            }
            else if (m_tvtSdkPackList.mDeviceType == 2)
            {
                if (m_nbSetting == LiveResolutionLimitSettings.AUTO)
                    use_main_task = true;
                else
                    use_main_task = false;
            }

            if (use_main_task)
            {
                // A panel 960 pixels or wider asks for the main stream (role 0), a narrower one
                // for the sub stream (role 1). m_tvtUseMainStreamCamList remembers the last
                // request per camera, so the SDK is called only on a change: shrinking a panel
                // from 1280 to 640 makes one role-1 call, not one per frame.
                if (m_framePanelCtrl.Width >= 960)
                {//Using main stream
                    if (m_tvtUseMainStreamCamList[camId] == false)
                    {
                        mTvtSdk.SetPreferedStream(0, camId);
                        m_tvtUseMainStreamCamList[camId] = true;
                    }
                }
                else
                {//Using sub stream
                    if (m_tvtUseMainStreamCamList[camId] == true)
                    {
                        mTvtSdk.SetPreferedStream(1, camId);
                        m_tvtUseMainStreamCamList[camId] = false;
                    }
                }
            }
            else
            {
                // A non-AUTO limit always forces the sub stream, whatever the panel size.
                if (m_tvtUseMainStreamCamList[camId] == true)
                {
                    mTvtSdk.SetPreferedStream(1, camId);
                    m_tvtUseMainStreamCamList[camId] = false;
                }
            }
        }

        /// <summary>
        /// Only posts the status to the UI thread. When m_uiContext is null the error is dropped
        /// and no state changes.
        /// </summary>
        public void onTvtError(int status, long pUserHandle)
        {
            if (mTvtSdk == null)
                return;
            if (m_uiContext != null)
            {
                m_uiContext.Post(new System.Threading.SendOrPostCallback(tvtOnErrorInMainThread), status);
            }
        }


        /// <summary>
        /// Unpacks a two-element object array of boxed ints, role then camera index, to fit the
        /// single-object callback signature. Other element types make the cast throw.
        /// </summary>
        private void SetPreferedStream(Object pSysState)
        {
            Object[] pState = (Object[])pSysState;
            int role = (int)pState[0];
            int camIndex = (int)pState[1];
            mTvtSdk.SetPreferedStream(role, camIndex);
        }

        /// <summary>
        /// Runs on the UI thread. It marks the pack as failed, ends the connecting and
        /// disconnecting phases, frees the connect queue and marks the site not connected, then
        /// disconnects and reports. When no pack is found for m_tvtSdkPackList it returns before
        /// touching any flag.
        /// </summary>
        private void tvtOnErrorInMainThread(object pSysState)
        {
            int status = (int)pSysState;

            string url = m_tvtSdkPackList.mUrl;
            TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
            if (tvtPack == null)
                return;

            //Remote Controller become disconnected from Remote Viewer
            tvtPack.mIsError = true;

            //Current connecting site is completed. 
            m_tvtSdkPackList.mIsConnecting = false;
            m_tvtSdkPackList.mIsDisconnecting = false;

            switch (status)
            {
                case -2003:
                case -2000:
                case -1005:
                    tvtPack.mIsError = true;
                    break;
                case -2004:
                    break;
                case -2002:
                    break;
                case -2001:
                    break;
                case -1006:
                    break;
            }
            // Clearing the busy flag lets the connect queue take the next site.
            tvtPack.mIsConnectQueueBusy = false;

            //Mark the current connecting site as not connected. Next connection will be start after disconnection is completed.
            tvtPack.mIsConnected = false;
            //Disconnect the site. After disconnection , it will start connect the next site if there is some connecting which is suspended previously
            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex.ToString() + "] current URL = " + url + ",SiteName = " + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ",  ** Call tvtDisconnect in Error");
            // Disconnect runs before OnErrorEvent is raised, so a handler that starts the next
            // site finds this one already torn down. Status -2002 is reported with reason code 4
            // and every other status with 0.
            tvtDisconnect();
            if (OnErrorEvent != null)
            {
                if (status == -2002)
                    OnErrorEvent(this, m_sdkIndex, 4, 0);
                else
                    OnErrorEvent(this, m_sdkIndex, 0, 0);
            }

        }

        /// <summary>
        /// Camera index and status are boxed into one object array because the post carries a
        /// single state object. Nothing is posted when m_uiContext is null.
        /// </summary>
        public void onTvtRelayStatusChange(int camIdx, int status, long pUserHandle)
        {
            if (mTvtSdk == null)
                return;
            if (m_uiContext != null)
            {
                m_uiContext.Post(new System.Threading.SendOrPostCallback(onTvtRelayStatusChangeInMainThread), new object[] { camIdx, status });
            }
        }
        /// <summary>
        /// The recording-status callback checks authorisation against the current camera,
        /// mCurrentCamIndex - 1, and skips that check when GetIsMPUsingTvtSdk is true.
        /// </summary>
        public void onTvtRecStatusChange(int recType, long pUserHandle)
        {
            if (mTvtSdk == null)
                return;

            bool mpUsingTvtSdk = GetIsMPUsingTvtSdk();
            if (mpUsingTvtSdk == false)
            {
                bool isAuthorised = mTvtSdk.isAuthorise(0, m_tvtSdkPackList.mCurrentCamIndex - 1);
                if (isAuthorised == false)
                    return;
            }

            if (m_uiContext != null)
            {
                m_uiContext.Post(new System.Threading.SendOrPostCallback(onTvtRecStatusChangeInMainThread), recType);
            }
        }

        /// <summary>
        /// A status of 1 means triggering and any other value means not triggering; the reported
        /// index is camIdx + 1, so it is 1-based. The first time, while m_maxNumOfSwitches still
        /// equals Global.MAX_NUM_OF_SWITCH, the real sensor output count is read from the SDK and
        /// cached for later calls. Exceptions are logged and not rethrown.
        /// </summary>
        private void onTvtRelayStatusChangeInMainThread(object status)
        {
            object[] val = (object[])status;
            int camIdx = (int)val[0];
            int enabled = (int)val[1];

            try
            {
                bool isSensorTriggeringViaHardware = true;
                bool isTriggering = (enabled == 1) ? true : false;

                TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                if (m_maxNumOfSwitches == Global.MAX_NUM_OF_SWITCH && tvtPack != null)
                {//1st time
                    m_maxNumOfSwitches = tvtPack.mTvtSdk.getTotalSensorOutputSize();
                }

                if (m_onSwitchStatusChangedEvent != null)
                {
                    m_onSwitchStatusChangedEvent(this, SDKIndex, camIdx + 1, isSensorTriggeringViaHardware, isTriggering, m_maxNumOfSwitches);
                }
            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Does nothing without a listener on m_onRecordingInfoEvent. The server counts as
        /// recording when any camera from 0 to getTotalCamSize()-1 reports recording, and the scan
        /// stops at the first one found.
        /// </summary>
        private void onTvtRecStatusChangeInMainThread(object recType)
        {
            int type = (int)recType;
            if (m_onRecordingInfoEvent != null)
            {
                m_isFirstRecordingInfoReceived = true;
                bool isServerRecording = false;
                if (mTvtSdk != null)
                {
                    int maxCam = mTvtSdk.getTotalCamSize();
                    for (int c = 0; c < maxCam; c++)
                    {
                        if (mTvtSdk.isCamStartRecording(c))
                        {
                            isServerRecording = true;
                            break;
                        }
                    }                    
                }

                // Type 0 shows the rec-off icon and hides rec-on, and every other type does the
                // reverse. Both changes target the current camera.
                if (type == 0)
                {//Server Recording Off
                    m_tvtSdkPackList.setIsEnableIcon(true, GarraRexOnScreenIcon.recOff32x32, m_tvtSdkPackList.mCurrentCamIndex - 1, 0, -1, false);
                    m_tvtSdkPackList.setIsEnableIcon(false, GarraRexOnScreenIcon.recOn32x32, m_tvtSdkPackList.mCurrentCamIndex - 1, 0, -1, false);
                }
                else
                {
                    m_tvtSdkPackList.setIsEnableIcon(false, GarraRexOnScreenIcon.recOff32x32, m_tvtSdkPackList.mCurrentCamIndex - 1, 0, -1, false);
                    m_tvtSdkPackList.setIsEnableIcon(true, GarraRexOnScreenIcon.recOn32x32, m_tvtSdkPackList.mCurrentCamIndex - 1, 0, -1, false);
                }

                //Only send the server recording status notification if there is some difference in value
                if (m_serverRecordingSettings.isRecordingEnabled != isServerRecording
                    || m_serverRecordingSettings.serverRecordingType != ServerRecordingType.ManualRecording
                    )
                {
                    // The settings are updated before the event is raised, so the listener sees
                    // the new values. For example, a call where enabled is unchanged but the type
                    // was not yet ManualRecording still raises the event once.
                    m_serverRecordingSettings.serverRecordingType = ServerRecordingType.ManualRecording;
                    m_serverRecordingSettings.isRecordingEnabled = isServerRecording;
                    m_onRecordingInfoEvent(this, m_sdkIndex, m_serverRecordingSettings, false);
                }
            }
        }

        /// <summary>
        /// Unlike the other callbacks, this one returns entirely when GetIsMPUsingTvtSdk is true
        /// rather than only skipping the authorisation check. The four values are copied into an
        /// EventInfo so they travel to the UI thread as one state object.
        /// </summary>
        public void onEventChanged(int eventId, int srcId, int status, string dateTime, long pUserHandle)
        {//eventId: see GarraRexEventTypes, srcId: 0,1,2... status: 0 is just change and 1 is short change
            //1. status = 0: camera loss , motion detection event has been changed (timeout,change state etc.)
            //2. status = 1(short change): means a camera loss, motion detection is occurred.
            //That means:
            //a. If the status = 0, event state maybe change from original state 0 <-> 1. please re-confirm by requesting data from SDK
            //b. If the status = 1, the event is occurred (that is the remote got it)

            if (GetIsMPUsingTvtSdk() == true)
                return;

            bool isAuthorised = mTvtSdk.isAuthorise(0, srcId);
            if (isAuthorised == false)
                return;

            TvtSdkPackList.EventInfo info = new VV.TvtSdkPackList.EventInfo();
            info.dateTime = dateTime;
            info.status = status;
            info.srcId = srcId;
            info.eventId = eventId;
            if (m_uiContext != null)
            {
                m_uiContext.Post(new System.Threading.SendOrPostCallback(tvtEventChangeInMainThread), info);
            }
        }

        /// <summary>
        /// Parses the time at offsets 0, 3 and 6. The date follows: day at 9, month at 12 and year
        /// at 15 for strings of 20 characters or fewer, and five characters further on (14, 17, 20)
        /// for longer strings. A non-digit field makes Int32.Parse throw, and an impossible date
        /// makes the DateTime constructor throw.
        /// </summary>
        private void tvtEventChangeInMainThread(object pEventInfo)
        {
            TvtSdkPackList.EventInfo tvtEventInfo = (TvtSdkPackList.EventInfo)pEventInfo;
            string dateTime = tvtEventInfo.dateTime;
            int eventId = tvtEventInfo.eventId;
            int srcId = tvtEventInfo.srcId;
            int status = tvtEventInfo.status;

            //dd/mm/yyyy, hh:mm:ss
            int dd = 0, mm = 0, yy = 0;
            int h = Int32.Parse(dateTime.Substring(0, 2));
            int m = Int32.Parse(dateTime.Substring(3, 2));
            int s = Int32.Parse(dateTime.Substring(6, 2));
            if (dateTime.Length > 20)
            {//if there are some informantion relevant to Dim
                dd = Int32.Parse(dateTime.Substring(14, 2));
                mm = Int32.Parse(dateTime.Substring(17, 2));
                yy = Int32.Parse(dateTime.Substring(20, 4));
            }
            else
            {
                dd = Int32.Parse(dateTime.Substring(9, 2));
                mm = Int32.Parse(dateTime.Substring(12, 2));
                yy = Int32.Parse(dateTime.Substring(15, 4));
            }
            DateTime ddt = new DateTime(yy, mm, dd, h, m, s);

            if (OnEventStateChangedEvent != null)
            {
                // srcId is raised by one to a 1-based source number, and eventId and status are
                // cast straight to the FenriNia enums.
                OnEventStateChangedEvent(this, (FenriNia.FenriNia.EventTypes)eventId, (short)(srcId + 1), (FenriNia.FenriNia.EventStatus)status, ddt, SDKIndex);
            }
        }

        /// <summary>
        /// Works like tvtRequestLogInfo, except that pageNum is passed unchanged and the start and
        /// end are sent as separate date (dd/MM/yyyy) and time (HH:mm:ss) strings.
        /// </summary>
        public void tvtRequestLogInfoForN9000(short logType, short pageNum, string path, DateTime startDateTime, DateTime endDateTime)
        {
            if (mTvtSdk == null)
                return;

            m_tvtSdkPackList.mLogFilePath = path;
            int camIndex = m_tvtSdkPackList.mCurrentCamIndex - 1;
            string url = m_tvtSdkPackList.mUrl;
            TvtSdkPackList.TvtPack pack = GetTvtPack(m_tvtSdkPackList);
            if (pack == null)
                return;
            // The reply callback is added before the request so no reply is missed;
            // tvtOnRequestLogInfoInMainThread removes it. mEventItem is cleared so the file holds
            // only this request's lines, and any exception from the request is swallowed.
            pack.mEventGroup[camIndex].addOnRequestLogInfoCallback(tvtOnRequestLogInfo);
            try
            {
                m_tvtSdkPackList.mEventItem.Clear();
                mTvtSdk.getRequestLogInfoForN9000((int)logType, (int)pageNum, path,
                    startDateTime.ToString("dd/MM/yyyy", m_cultureInfo),
                    startDateTime.ToString("HH:mm:ss", m_cultureInfo),
                    endDateTime.ToString("dd/MM/yyyy", m_cultureInfo),
                    endDateTime.ToString("HH:mm:ss", m_cultureInfo)
                    );
            }
            catch
            {
            }
        }

        /// <summary>
        /// Registers the reply callback, clears the collected items and asks the SDK for one page
        /// of the given log type. The file at path is written later on the UI thread.
        /// </summary>
        public void tvtRequestLogInfo(short logType, short pageNum, string path)
        {
            if (mTvtSdk == null)
                return;

            //return back the minus of 1
            if ((pageNum = (short)(pageNum - 1)) < 0)
                pageNum = 0;

            m_tvtSdkPackList.mLogFilePath = path;
            int camIndex = m_tvtSdkPackList.mCurrentCamIndex - 1;
            string url = m_tvtSdkPackList.mUrl;
            TvtSdkPackList.TvtPack pack = GetTvtPack(m_tvtSdkPackList);
            if (pack == null)
                return;
            pack.mEventGroup[camIndex].addOnRequestLogInfoCallback(tvtOnRequestLogInfo);
            try
            {
                m_tvtSdkPackList.mEventItem.Clear();
                mTvtSdk.getRequestLogInfo((int)logType, (int)pageNum, path);
            }
            catch
            {
            }            
        }


        /// <summary>
        /// Called once per log line with endAck 1, then once more with another endAck value that
        /// carries the header. Each line's time is pulled out by extractEventTime and stored with
        /// the raw text; the final call sorts by time for the alarm, motion and video-loss types
        /// only, keeps the header and posts the log type to the UI thread.
        /// </summary>
        private void tvtOnRequestLogInfo(int logType, string outData, int endAck, long pUserHandle)
        {
            if (endAck == 1)
            {
                int year = 0;
                int month = 0;
                int day = 0;
                int hour = 0;
                int minute = 0;
                int second = 0;
                TELREVEX.TvtDvrSdk.extractEventTime(outData, ref year, ref month, ref day, ref hour, ref minute, ref second);
                m_tvtSdkPackList.mEventItem.Add(new TELREVEX.EventTimeItem(year, month, day, hour, minute, second, outData));
            }
            else
            {
                TraceLogType type = (TraceLogType)logType;
                if( type == TraceLogType.ALARM ||
                    type == TraceLogType.MOTION_DETECTION ||
                    type == TraceLogType.VIDEO_LOSS)
                {
                    m_tvtSdkPackList.mEventItem.Sort(TELREVEX.TvtDvrSdk.CompareDataByTime);
                }

                m_tvtSdkPackList.mLogFileHeader = outData;
                if (m_uiContext != null)
                {
                    m_uiContext.Post(new System.Threading.SendOrPostCallback(tvtOnRequestLogInfoInMainThread), logType);
                }
            }
        }
        /// <summary>
        /// Removes the reply callback, then writes the header followed by one "logType,row,data"
        /// line per item, with row counting from 0. The StreamWriter(path) constructor replaces any
        /// existing file. The finished event is raised after the file is closed.
        /// </summary>
        private void tvtOnRequestLogInfoInMainThread(object state)
        {
            int logType = (int)state;
            int camIndex = m_tvtSdkPackList.mCurrentCamIndex - 1;
            string url = m_tvtSdkPackList.mUrl;
            TvtSdkPackList.TvtPack pack = GetTvtPack(m_tvtSdkPackList);
            if (pack == null)
                return;
            pack.mEventGroup[camIndex].removeOnRequestLogInfoCallback(tvtOnRequestLogInfo);

            using (System.IO.StreamWriter LogWriter = new System.IO.StreamWriter(m_tvtSdkPackList.mLogFilePath))
            {
                int row = 0;
                LogWriter.WriteLine(m_tvtSdkPackList.mLogFileHeader);
                // ToArray takes a snapshot, so the loop does not enumerate the live list.
                TELREVEX.EventTimeItem[] itemArr = m_tvtSdkPackList.mEventItem.ToArray();
                foreach (TELREVEX.EventTimeItem lines in itemArr)
                {
                    LogWriter.WriteLine(logType + "," + row + "," + lines.mData);
                    row++;
                }
                LogWriter.Close();
            }

            if (m_onRemoteLogFinishedEvent != null)
            {
                m_onRemoteLogFinishedEvent(this, m_sdkIndex, (TraceLogType)logType);
            }
        }
        /// <summary>
        /// Only a live TELREVEX connection or a TELREVEX-backed playback can report N9000. Every other case
        /// returns false.
        /// </summary>
        public bool getIsN9000Dvr()
        {
            if (m_sdkType == Type.TvtSdk)
            {
                if (mTvtSdk != null)
                    return mTvtSdk.getIsN9000Dvr();
            }
            else if (m_sdkType == Type.GarraRexVMSPlayback)
            {
                if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    return m_playbackTvtManager.getIsN9000Dvr();
            }
            return false;
        }

        /// <summary>
        /// Frees the native frame buffer and zeroes both fields, so the next live frame allocates a
        /// fresh one. A second call does nothing because of the zero check.
        /// </summary>
        public void deleteTvtFrameBuffer()
        {
            if (m_tvtSdkPackList.mFrameBuffer != 0)
            {
                GarraRex.DisplayMod.frameBufferDelete(m_tvtSdkPackList.mFrameBuffer);
                m_tvtSdkPackList.mFrameBuffer = 0;
                m_tvtSdkPackList.mFrameBufferSize = 0;
            }
        }


        /// <summary>
        /// Returns an empty string for other SDK types and for playback that is not TELREVEX-backed
        /// or has no manager.
        /// </summary>
        public string getNetworkIp()
        {
            if (m_sdkType == Type.TvtSdk)
            {
                return mTvtSdk.getNetworkIPAddress();
            }
            else if (m_sdkType == Type.GarraRexVMSPlayback)
            {
                if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    return m_playbackTvtManager.getNetworkIp();
            }
            return "";
        }

        #endregion
        /// <summary>
        /// Returns true when a connect was started or an address resolution began. For GarraRexVMS
        /// the result stays false even after TS_connect_server is called. For playback, it is true
        /// only when the SDK returns a code of 0 or more.
        /// </summary>
        public bool Connect(string siteID, string url, string siteName, string userName, string password, bool isAdvancedMode, short deviceType, string serialNumber, string regCode, short cameraIdx, bool isSingleCamSite, bool isSureRECLiveStream, bool isSureREC, GarraRex.Objects.SiteObj siteObj)
        {
            bool ret = false;
            m_siteName = siteName;
            m_siteObj = siteObj;
            switch (m_sdkType)
            {
                // Every parameter is stored in m_garraRexConnectionInfo first, and the
                // TS_connect_server call below reads from there.
                case Type.GarraRexVMS:
                    {

                        m_garraRexConnectionInfo.isSureRec = isSureREC;
                        m_garraRexConnectionInfo.siteID = siteID;
                        m_garraRexConnectionInfo.url = url;
                        m_garraRexConnectionInfo.siteName = siteName;
                        m_garraRexConnectionInfo.userName = userName;
                        m_garraRexConnectionInfo.password = password;
                        m_garraRexConnectionInfo.isAdvancedMode = isAdvancedMode;
                        m_garraRexConnectionInfo.deviceType = deviceType;
                        m_garraRexConnectionInfo.serialNumber = serialNumber;
                        m_garraRexConnectionInfo.regCode = regCode;
                        m_garraRexConnectionInfo.cameraIdx = cameraIdx;
                        m_garraRexConnectionInfo.isSingleCamSite = isSingleCamSite;
                        DisplayMessageInFramePanelCtrl(true, LangTranslationLib.LangTranslator.Translate("Connecting") + " " + m_siteName);
                        // A counter guarded by a lock gives each live-stream connect its own
                        // index. The value before the increment is used, and the counter resets to
                        // 0 once it passes 99999999999999999. Monitor.Exit runs only when
                        // lockTaken shows the lock was really taken.
                        if (isSureRECLiveStream)
                        {
                            long newIndex = 0;
                            bool lockTaken = false;
                            object lockObj = null;
                            try
                            {
                                System.Threading.Monitor.Enter(lockObj = m_sureRECLiveStreamIndexLockObj, ref lockTaken);

                                if (m_sureRECLiveStreamIndex > 99999999999999999)
                                    m_sureRECLiveStreamIndex = 0;

                                newIndex = m_sureRECLiveStreamIndex++;
                            }
                            finally
                            {
                                if (lockTaken)
                                    System.Threading.Monitor.Exit(lockObj);
                            }

                            // The index is prefixed to the URL: index 7 gives "NXR7 " followed by
                            // the original URL.
                            m_garraRexConnectionInfo.url = "NXR" + newIndex.ToString() + " " + url;
                        }

                        // The key is the deviceType digits, then "0" for an empty user name or "1"
                        // otherwise, then "1". So deviceType 3 with a user name gives "311". An
                        // empty key makes the serial-number argument of TS_connect_server null.
                        if (isSureRECLiveStream)
                            m_garraRexConnectionInfo.key = deviceType.ToString() + (userName == String.Empty ? "0" : "1") + "1";
                        else
                            m_garraRexConnectionInfo.key = "";

                        // An address that is not a valid IP but is a SureLink address is resolved
                        // asynchronously, and Connect returns true at once, before any connect
                        // call.
                        if (!(EnvironmentManager.IsValidIP(url)) && CalroZa.EnvironmentManager.IsSureLinkAddr(url))
                        {
                            m_mySlinkManager.resolve(url, onSlinkResolveDone);
                            return true;
                        }
                        else
                        {
                            if (isSureREC == false)
                            {
                                // The 16 bytes of the site UUID are passed one by one as key slot
                                // 0, so the array needs at least 16 elements. This step is skipped
                                // for SureREC sites.
                                byte[] key = CalroZa.EnvironmentManager.SiteUUIDManager.GetUUID(this, m_garraRexConnectionInfo.siteID);
                                GarraRexVMSSDK().TS_set_key_value(0, key[0], key[1], key[2], key[3], key[4], key[5], key[6], key[7], key[8], key[9], key[10], key[11], key[12], key[13], key[14], key[15]);
                            }

                            GarraRexVMSSDK().TS_connect_server(m_garraRexConnectionInfo.url, m_garraRexConnectionInfo.userName, m_garraRexConnectionInfo.password, m_garraRexConnectionInfo.regCode, m_garraRexConnectionInfo.siteName, m_garraRexConnectionInfo.deviceType, m_garraRexConnectionInfo.cameraIdx, m_garraRexConnectionInfo.serialNumber, m_garraRexConnectionInfo.key == "" ? null : m_garraRexConnectionInfo.serialNumber, m_garraRexConnectionInfo.key);
                        }
                    }
                    break;

                case Type.GarraRexVMSPlayback:
                    // The playback connect goes ahead only when TS_get_system_state reports 0. Any
                    // other state returns false with no SDK call.
                    short val = 0, ret2 = 0;
                    GarraRexVMSPlaybackSDK().TS_get_system_state(ref val);
                    if (val == 0)
                    {
                        // An empty registration code also clears the serial number before either
                        // connect path uses it.
                        if (regCode == "")
                            serialNumber = "";

                        //Set site name and display camera name only
                        GarraRexVMSPlaybackSDK().TS_set_site_name(siteName);
                        GarraRexVMSPlaybackSDK().TS_set_display_site_name_only((isSingleCamSite) ? (short)1 : (short)0);

                        if (!(EnvironmentManager.IsValidIP(url)) && CalroZa.EnvironmentManager.IsSureLinkAddr(url))
                        {
                            // These fields are filled only on the resolve path, since the direct
                            // path below passes the parameters straight to the SDK.
                            m_garraRexConnectionInfo.isSureRec = isSureREC;
                            m_garraRexConnectionInfo.siteID = siteID;
                            m_garraRexConnectionInfo.url = url;
                            m_garraRexConnectionInfo.siteName = siteName;
                            m_garraRexConnectionInfo.userName = userName;
                            m_garraRexConnectionInfo.password = password;
                            m_garraRexConnectionInfo.isAdvancedMode = isAdvancedMode;
                            m_garraRexConnectionInfo.deviceType = deviceType;
                            m_garraRexConnectionInfo.serialNumber = serialNumber;
                            m_garraRexConnectionInfo.regCode = regCode;
                            m_garraRexConnectionInfo.cameraIdx = cameraIdx;
                            m_garraRexConnectionInfo.isSingleCamSite = isSingleCamSite;

                            m_mySlinkManager.resolve(url, onSlinkResolveDone);
                            return true;
                        }
                        else
                        {
                            if (isSureREC == false)
                            {
                                byte[] key = CalroZa.EnvironmentManager.SiteUUIDManager.GetUUID(this, siteID);
                                GarraRexVMSPlaybackSDK().TS_set_key_value(0, key[0], key[1], key[2], key[3], key[4], key[5], key[6], key[7], key[8], key[9], key[10], key[11], key[12], key[13], key[14], key[15]);
                            }

                            // Advanced mode sends the user name; the plain connect sends only the
                            // password.
                            if (isAdvancedMode)
                                ret2 = GarraRexVMSPlaybackSDK().TS_connect_advance(url, deviceType, userName, password, serialNumber, regCode);
                            else
                                ret2 = GarraRexVMSPlaybackSDK().TS_connect(url, deviceType, password, serialNumber, regCode);

                            // A negative result is logged and Connect returns false; zero or more
                            // returns true.
                            if (ret2 < 0)
                                MelveTix.AsyncLogWriter.logMessage(this, "Connect SDK error-resultCode=" + ret2);
                            else
                                ret = true;
                        }
                    }
                    break;
            }
            return ret;
        }        

        /// <summary>
        /// Stores the mode both on this instance and on the TvtSdkPackList type, where
        /// onTvtLiveVideoReady reads it to size the frame buffer. The live SDK returns the assigned
        /// value; playback releases control first and returns the module call's result; other types
        /// return 0.
        /// </summary>
        public short SetUseDirect3D(VideoMode videoMode)
        {
            m_currentVideoMode = videoMode;
            TvtSdkPackList.mVideoMode = videoMode;
            short ret = 0;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    {
                        ret = (GarraRexVMSSDK().nx_video_module = (short)videoMode);
                    }
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_release_ctrl();
                    ret = GarraRexVMSPlaybackSDK().TS_set_video_module((short)videoMode);
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Keeping the aspect ratio maps to 0 and stretching to 1 for both SDKs. Other SDK types
        /// are left unchanged.
        /// </summary>
        public void SetKeepAspectRatio(bool keep)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().nxl_aspect_ratio = keep ? (short)0 : (short)1;
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_set_video_aspect_ratio(keep ? (short)0 : (short)1);
                    break;
            }
        }

        public void GetPlaybackLogRange()
        {
            if (m_sdkType != Type.GarraRexVMSPlayback)
                return;

            // TELREVEX playback has no range query, so the last 24 hours up to now are reported on the
            // UI thread.
            if (m_isPlaybackTvt && m_playbackTvtManager != null)
            {
                if (m_uiContext != null)
                {
                    m_uiContext.Post(new System.Threading.SendOrPostCallback(RecordingLogRangeInMainThread), null);
                }
            }
            else
            {
                // Only a negative return is logged; nothing is raised here.
                int retCode = GarraRexVMSPlaybackSDK().TS_request_recording_log_range();
                if (retCode < 0)
                    MelveTix.AsyncLogWriter.logError(this, "Error getting recording log range, resultCode=" + retCode);
            }
        }

        /// <summary>
        /// The range ends at the local current time and starts exactly one day earlier, so a call
        /// at 10:00 reports 10:00 the day before up to now. Both ends are also passed as dd/MM/yyyy
        /// HH:mm:ss strings.
        /// </summary>
        private void RecordingLogRangeInMainThread(Object state)
        {
            if (OnRecordingLogRangeReadyEvent != null)
            {
                DateTime dtEnd = DateTime.Now;
                DateTime dtStart = dtEnd.AddDays(-1);

                OnRecordingLogRangeReadyEvent(this, dtStart, dtEnd, EnvironmentManager.CovertDateTimeToDateTimeString(dtStart, "dd/MM/yyyy HH:mm:ss"), EnvironmentManager.CovertDateTimeToDateTimeString(dtEnd, "dd/MM/yyyy HH:mm:ss"), true);
            }
        }

        /// <summary>
        /// Sends the thumbnail request with a first argument of 1, a zero camera mask and empty
        /// times. GetPlaybackThumbnail sends 0 with real values. The image limit is the
        /// face-detection maximum.
        /// </summary>
        public void StopPlaybackThumbnail(ThumbnailType type)
        {
            if(m_sdkType != Type.GarraRexVMSPlayback)
                return;

            GarraRexVMSPlaybackSDK().TS_request_playback_thumbnail(1, 0, "", "", (uint)type, (uint)VV.Playback.PlaybackLogCtrl.FaceDetectionImageViewManager.MAX_NUM_OF_FACE_DETECTION_IMAGES, 0);
        }
        /// <summary>
        /// Each true entry in camMask becomes a bit in the mask. Both times are formatted as
        /// HH:mm:ss dd/MM/yyyy, and face_filter is appended to the end time string with no
        /// separator. A negative result is only logged.
        /// </summary>
        public void GetPlaybackThumbnail(bool[] camMask, DateTime reqDateTime, DateTime endDateTime, ThumbnailType type, uint filter, int maxNumOfImages, string face_filter)
        {
            if (m_sdkType != Type.GarraRexVMSPlayback)
                return;

            uint mask = CalroZa.EnvironmentManager.ConvertBoolArrayToUIntBitMask(camMask);

            string sReqDatetime = reqDateTime.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo);
            string sEndDatetime = endDateTime.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo);

            sEndDatetime += face_filter;

            short ret3 = GarraRexVMSPlaybackSDK().TS_request_playback_thumbnail(0, mask, sReqDatetime, sEndDatetime, (uint)type, (uint)maxNumOfImages, filter);
            if(ret3 < 0)
                MelveTix.AsyncLogWriter.logError(this, "GetPlaybackThumbnail error=" + ret3);
        }

        /// <summary>
        /// Logs the request first. TELREVEX-backed playback reads through its manager with the
        /// camera count; otherwise the SDK is asked for at most Global.MAX_NUM_OF_RECORDING_LOG
        /// entries from the start time, and any nonzero result, positive or negative, is logged.
        /// </summary>
        public void GetPlaybackLog(DateTime startDateTime, short logType, string filePath)
        {
            if (m_sdkType != Type.GarraRexVMSPlayback)
                return;

            MelveTix.AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Request remote playback log, dateTime = " + startDateTime.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo)+ "logType="+logType+"filePath="+filePath);
            if (m_isPlaybackTvt && m_playbackTvtManager != null)
            {
                m_playbackTvtManager.GetRecordingLog(startDateTime, logType, filePath, m_maxNumOfCam);
            }
            else
            {
                short retCode = GarraRexVMSPlaybackSDK().TS_request_recording_log(startDateTime.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo), logType, (short)Global.MAX_NUM_OF_RECORDING_LOG, filePath);
                if (retCode != 0)
                    MelveTix.AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Request remote playback log result= " + retCode);
            }
        }

        /// <summary>
        /// Convert.ToInt16 sends the enum's numeric value and throws OverflowException if it does
        /// not fit a short.
        /// </summary>
        public void SetPlaybackType(PlaybackType playbackType)
        {
            if (m_sdkType != Type.GarraRexVMSPlayback)
                return;

            GarraRexVMSPlaybackSDK().TS_set_playback_type(Convert.ToInt16(playbackType));
        }

        public int GetLastStartPlaybackCamIndex()
        {
            return m_lastStartPlaybackCamIndex;
        }

        /// <summary>
        /// The throughput is cast to ushort, so values outside 0 to 65535 do not keep their value.
        /// The other two arguments are always 0.
        /// </summary>
        public void SetsureRECPlaybackThroughput(int throughput)
        {
            if (m_sdkType != Type.GarraRexVMSPlayback)
                return;

            GarraRexVMSPlaybackSDK().TS_set_network_throughput((ushort)throughput, 0, 0);
        }
    }
}
