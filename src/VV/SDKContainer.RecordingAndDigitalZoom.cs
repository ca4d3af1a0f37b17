/*
 * Routes recording, digital zoom, stream, connection and site-setting requests to whichever
 * backend m_sdkType selects: the live GarraRexVMS SDK, its playback SDK, the TVT playback manager,
 * the ONVIF manager, the MPClient manager or the TVT SDK. Most methods switch on m_sdkType and,
 * for a type they do not handle, do nothing or return a fallback value such as -1, -100, Medium or
 * DateTime.Now. Camera indices are 0-based on this side and have one added before many SDK calls.
 * Recording info from SDK events is parsed into m_serverRecordingSettings; the first one is
 * forwarded at once and later ones are deferred through a one-second Windows Forms timer that each
 * new event restarts. Several setters keep the last value sent in a field, including
 * m_lastZoomRatioPercent, which the rectangle zoom and the ratio zoom share, and skip the SDK call
 * when the new value matches it.
 */
using System;
using System.Text;
using System.Threading;
using System.Diagnostics;

using System.Windows.Forms;

using RemoteController;

using FenriNia;

namespace VV
{
    public partial class SDKContainer{
        /// <summary>
        /// Returns the settings cached by the recording-info event handler for the live GarraRexVMS
        /// type; for every other type it returns a newly constructed default
        /// ServerRecordingSettings, so callers always get an object.
        /// </summary>
        public SDKContainer.ServerRecordingSettings GetRecordingInfo(){
            switch(m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    // This is the object that SDKContainer_TS_on_recording_info updates in place,
                    // so what the caller sees depends on which recording-info events have arrived
                    // so far.
                    return m_serverRecordingSettings;
                default:
                    return new SDKContainer.ServerRecordingSettings();
            }
        }

        /// <summary>
        /// Re-sends the cached arm and disarm state to the m_onArmStatusChangedEvent subscriber
        /// without querying the SDK; for any type other than GarraRexVMS nothing is raised.
        /// </summary>
        public void LoadArmDisarmStatusInfo()
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    m_onArmStatusChangedEvent.Invoke(this, m_sdkIndex, m_serverArmDisarmStatusSettings.isArmed, m_serverArmDisarmStatusSettings.isEnabled);
                    break;
            }
        }

        /// <summary>
        /// Same pattern as LoadArmDisarmStatusInfo: it reports the cached lock and enabled flags of
        /// the security switch through m_onSecuritySwtichStatusChangedEvent, and only for the
        /// GarraRexVMS type.
        /// </summary>
        public void LoadSecuritySwitchStatusInfo()
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    m_onSecuritySwtichStatusChangedEvent.Invoke(this, m_sdkIndex, m_serverSecuritySwitchStatusSettings.isLocked, m_serverSecuritySwitchStatusSettings.isEnabled);
                    break;
            }
        }

        /// <summary>
        /// Builds a space-separated list of 1-based camera numbers from the 0-based flag array and
        /// asks the live SDK to record them. For example, {true, false, true} gives "1 3 " with a
        /// trailing space.
        /// </summary>
        public void StartRecording(bool[] camRecordingEnabled)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    {
                        string cam_list = "";
                        //set cam_list
                        for (int i = 0; i < camRecordingEnabled.Length; ++i)
                        {
                            if (camRecordingEnabled[i])
                            {
                                // The index is shifted by one because the SDK numbers cameras from
                                // 1, the same convention SDKContainer_TS_on_recording_info uses
                                // when it parses cam_list back.
                                cam_list += (i + 1) + " ";
                            }
                        }

                        // When no flag is set the SDK is not called at all, so an all-false or
                        // empty array is a silent no-op rather than a request with an empty list.
                        if (cam_list != "")
                        {
                            short resultCode = GarraRexVMSSDK().TS_start_recording(cam_list);
                            // A negative short from the SDK means failure; it is only logged, and
                            // the caller gets no indication.
                            if (resultCode < 0)
                            {
                                MelveTix.AsyncLogWriter.logError(this, "Error starting recording, resultCode=" + resultCode);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Asks the live SDK to switch to its scheduled recording; a negative result is logged and
        /// nothing else changes.
        /// </summary>
        public void StartScheduledRecording()
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    {
                        short resultCode = GarraRexVMSSDK().TS_start_scheduled_recording();
                        if (resultCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Error starting recording, resultCode=" + resultCode);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Stops scheduled recording on the live SDK; as with the start call, a negative result is
        /// only logged.
        /// </summary>
        public void StopScheduledRecording()
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    {
                        short resultCode = GarraRexVMSSDK().TS_stop_scheduled_recording();
                        if (resultCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Error starting recording, resultCode=" + resultCode);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Stops manual recording on the live SDK; no cached state here is changed, because
        /// recording state comes back through the recording-info event.
        /// </summary>
        public void StopRecording()
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    {
                        short resultCode = GarraRexVMSSDK().TS_stop_recording();
                        if (resultCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Error stoping recording, resultCode=" + resultCode);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Debounces change notifications. The Windows Forms timer is created lazily on the first
        /// event with a 1000 ms interval, and each event stops and restarts it, so a burst of
        /// changes produces one tick about one second after the last one.
        /// </summary>
        private void SDKContainer_TS_on_recording_info_changed(object sender, EventArgs e)
        {
            if (m_delayRecordingInfoChangeTimer == null)
            {
                // A Windows Forms timer raises Tick on the thread that owns the message loop, so
                // the tick handler runs on the UI thread rather than on the thread that delivered
                // the SDK event.
                m_delayRecordingInfoChangeTimer = new System.Windows.Forms.Timer();
                m_delayRecordingInfoChangeTimer.Interval = 1000;
                m_delayRecordingInfoChangeTimer.Tick += new EventHandler(m_delayRecordingInfoChangeTimer_Tick);
                m_delayRecordingInfoChangeTimer.Stop();
            }

            // Stop followed by Start resets the countdown; without the Stop, a timer that is
            // already running would keep its earlier deadline and fire while changes are still
            // arriving.
            m_delayRecordingInfoChangeTimer.Stop();
            m_delayRecordingInfoChangeTimer.Start();
        }

        /// <summary>
        /// cam_id -1 start from 0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SDKContainer_TS_on_recording_info(object sender, AxMeldeLin._DGarraRex_VMSEvents_TS_on_recording_infoEvent e)
        {
            // Nothing is parsed or cached when no one has subscribed to m_onRecordingInfoEvent, so
            // m_serverRecordingSettings stays as it was until a subscriber exists.
            if (m_onRecordingInfoEvent != null)
            {
                if (ShowConnectionStatusInSDK)
                {
                    MelveTix.AsyncLogWriter.logMessage(this, "TS_on_recording_info, siteID=" + m_siteID + ",SdkIndex=" + m_sdkIndex + ",camList=" + e.cam_list + ",is_recording_enabled=" + e.is_recording_enabled +
                        ",recording_mode=" + e.recording_mode + ",recording_media_mask=" + e.recording_media_mask);
                }

                // String.Split always returns at least one element, even for an empty string, so
                // the block below always clears the selection before marking the listed cameras.
                string[] camList = e.cam_list.Split(' ');
                if (camList.Length > 0)
                {
                    int camIndex = 0;
                    // Every camera is cleared first so that a camera missing from the new list
                    // ends up unselected rather than keeping a stale flag.
                    for (int i = 0; i < m_serverRecordingSettings.recordingSelectedCamList.Length; ++i)
                    {
                        m_serverRecordingSettings.recordingSelectedCamList[i] = false;
                    }

                    for (int i = 0; i < camList.Length; ++i)
                    {
                        // Tokens are 1-based camera numbers. Empty tokens from a trailing space
                        // fail TryParse, and numbers outside 1..array length are ignored. For
                        // example, "2 5 " with an 8-entry array sets entries 1 and 4 and skips the
                        // empty last token.
                        if (int.TryParse(camList[i], out camIndex) &&
                            camIndex >= 1 && camIndex <= m_serverRecordingSettings.recordingSelectedCamList.Length)
                        {
                            m_serverRecordingSettings.recordingSelectedCamList[camIndex - 1] = true;
                        }
                    }
                }

                // The raw SDK recording_mode value is cast straight to ServerRecordingType, so the
                // enum values have to match the SDK's numbering.
                m_serverRecordingSettings.serverRecordingType = (ServerRecordingType)e.recording_mode;
                // Only exactly 1 counts as enabled; any other value, including other non-zero
                // values, becomes false.
                m_serverRecordingSettings.isRecordingEnabled = e.is_recording_enabled == 1 ? true : false;
                m_serverRecordingSettings.isTimeLapseEnabled = e.is_time_lapse_enabled == 1 ? true : false;                
                m_serverRecordingSettings.timeLapseMode = e.time_lapse_mode;
                m_serverRecordingSettings.recordingMediaMask = e.recording_media_mask;

                // The first event after connecting is forwarded at once with false as the last
                // argument. Later events only restart m_delayRecordingInfoTimer, so a burst of
                // updates reaches subscribers through the tick handler after one quiet second.
                if (!m_isFirstRecordingInfoReceived)
                {
                    m_isFirstRecordingInfoReceived = true;
                    m_onRecordingInfoEvent.Invoke(this, m_sdkIndex, m_serverRecordingSettings, false);
                }
                else
                {
                    if (m_delayRecordingInfoTimer == null)
                    {
                        m_delayRecordingInfoTimer = new System.Windows.Forms.Timer();
                        m_delayRecordingInfoTimer.Interval = 1000;
                        m_delayRecordingInfoTimer.Tick += new EventHandler(m_delayRecordingInfoTimer_Tick);
                        m_delayRecordingInfoTimer.Stop();
                    }

                    m_delayRecordingInfoTimer.Stop();
                    m_delayRecordingInfoTimer.Start();
                }
            }
        }

        /// <summary>
        /// Reads the current frame time from the live or playback SDK, or from the TVT playback
        /// manager, and falls back to DateTime.Now when the SDK returns nothing, reports failure,
        /// reports a zero year or returns text that cannot be parsed.
        /// </summary>
        public DateTime GetCurrentFrameDateTime()
        {
            string str_time = "";
            short resultCode = 0;
            try
            {
                switch (m_sdkType)
                {
                    case SDKContainer.Type.GarraRexVMS:
                        resultCode = GarraRexVMSSDK().TS_get_current_frame_datetime(ref str_time);
                        break;
                    case SDKContainer.Type.GarraRexVMSPlayback:

                        // In TVT playback mode the manager supplies a DateTime directly, so the
                        // string parsing below is skipped.
                        if (m_isPlaybackTvt && m_playbackTvtManager != null)
                        {
                            return m_playbackTvtManager.GetCurrentDateTime();
                        }
                        else
                        {
                            resultCode = GarraRexVMSPlaybackSDK().TS_get_current_frame_datetime(ref str_time);
                        }
                        break;
                }

                // For any other SDK type str_time stays empty, so the method falls through to
                // DateTime.Now.
                if (str_time != "" && resultCode >= 0)
                {
                    // Fixed character offsets are read. Hour is at 0-1, minute at 3-4, second at
                    // 6-7, day at 9-10, month at 12-13 and year at 15-18, with one separator
                    // character between the fields, so the text must be at least 19 characters
                    // long. A shorter string or a non-digit field throws and is caught below.
                    int hour = int.Parse(str_time.Substring(0, 2));
                    int minute = int.Parse(str_time.Substring(3, 2));
                    int second = int.Parse(str_time.Substring(6, 2));
                    int day = int.Parse(str_time.Substring(9, 2));
                    int month = int.Parse(str_time.Substring(12, 2));
                    int year = int.Parse(str_time.Substring(15, 4));
                    // A zero year is treated as no valid time. It is checked before the DateTime
                    // constructor, which would otherwise throw for year 0.
                    if (year == 0)
                    {
                        return DateTime.Now;
                    }

                    // An out-of-range field such as month 13 makes the constructor throw. The
                    // catch logs it, and the method returns DateTime.Now.
                    DateTime dt = new DateTime(year, month, day, hour, minute, second);
                    return dt;
                }
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Always queries the playback SDK, whatever m_sdkType is, converting the 0-based cam_id to
        /// the SDK's 1-based number.
        /// </summary>
        public short GetDigitalZoom(short cam_id)
        {
            return GarraRexVMSPlaybackSDK().TS_get_digital_zoom((short)(cam_id + 1));
        }

        /// <summary>
        /// Returns -1 for the live GarraRexVMS type and for any type not listed, and 0 once a
        /// playback zoom request has been issued. The 0 does not reflect the SDK call's own result.
        /// </summary>
        public short SetDigitalZoom(short cam_id, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short is_show_border)
        {
            // is_animated is overwritten here, so the value given by the caller never reaches
            // either backend.
            is_animated = 0;
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    return -1;
                case SDKContainer.Type.GarraRexVMSPlayback:

                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        // The TVT manager takes a zoom factor rather than a percentage. For
                        // example, ratio_percent 250 becomes 2.5f. The center ratios are narrowed
                        // to float, and the dest ratios and border flag are not passed.
                        m_playbackTvtManager.ZoomVideo(cam_id, (float)(ratio_percent / 100.0f), (float)center_x_ratio, (float)center_y_ratio);
                    }
                    else
                    {
                        GarraRexVMSPlaybackSDK().TS_set_digital_zoom((short)(cam_id + 1), center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent, is_animated, is_show_border);
                    }

                    return 0;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the current zoom as a percentage, where 100 means unzoomed. The ONVIF, MPClient
        /// and TVT backends report a factor that is scaled and rounded here. For example, a factor
        /// of 1.5 gives 150.
        /// </summary>
        public short GetPcDigitalZoom()
        {
            short ratio_percent = 0;
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    {
                        ratio_percent = GarraRexVMSSDK().TS_get_digital_zoom();
                        break;
                    }
                case SDKContainer.Type.GarraRexOnvif:
                    {
                        ratio_percent = (short)Math.Round(m_onvifInterfaceManagerEx.GetZoom() * 100.0f);
                        break;
                    }
                case SDKContainer.Type.MPClient:
                    {
                        ratio_percent = (short)Math.Round(m_mpClientManager.GetZoom() * 100.0f);
                        break;
                    }
                case SDKContainer.Type.TvtSdk:
                    {
                        if (m_tvtSdkPackList.mDisplayMod != null)
                        {
                            ratio_percent = (short)Math.Round(m_tvtSdkPackList.mDisplayMod.getZoom() * 100.0f);
                        }
                        else
                        {
                            // Without a display module nothing is zoomed, so the unzoomed value
                            // 100 is reported instead of querying.
                            ratio_percent = 100;
                        }
                        break;
                    }
                default:
                    {
                        // Types that support no PC zoom report 0, which callers can tell apart
                        // from the unzoomed 100.
                        ratio_percent = 0;
                        break;
                    }
            }
            return ratio_percent;
        }

        /// <summary>
        /// Pans one camera by index, and only in TVT playback mode; for every other case, including
        /// plain playback, it does nothing.
        /// </summary>
        public void PanVideo(int idx, float dxRatio, float dyRatio)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMSPlayback:

                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        m_playbackTvtManager.PanVideo(idx, dxRatio, dyRatio);
                    }

                    break;
            }
        }

        /// <summary>
        /// Pans the single live view for the TVT SDK, ONVIF and MPClient types. The deltas are
        /// passed through unchanged as ratios, and other types ignore the call.
        /// </summary>
        public void PanVideo(float dxRatio, float dyRatio)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.TvtSdk:
                    {
                        if (m_tvtSdkPackList.mDisplayMod != null)
                        {
                            m_tvtSdkPackList.mDisplayMod.panVideo(dxRatio, dyRatio);
                        }
                    }
                    break;
                case SDKContainer.Type.GarraRexOnvif:
                    {
                        m_onvifInterfaceManagerEx.PanVideo(dxRatio, dyRatio);
                    }
                    break;
                case SDKContainer.Type.MPClient:
                    {
                        m_mpClientManager.PanVideo(dxRatio, dyRatio);
                    }
                    break;
            }
        }

        /// <summary>
        /// Zooms to a rectangle given as 0..1 ratios of the frame, moving each edge from the full
        /// frame to the target in MAX_NUM_ZOOM_ANIMATION_STEP equal steps, with a 50 ms pause after
        /// each step on the calling thread.
        /// </summary>
        public void SetPcRectDigitalZoom(short camIndex, double left, double top, double right, double bottom, int windowsWidth, int windowsHeight)
        {
            // Sets the cached percent to 200 so that SetPcDigitalZoom treats the view as zoomed. A
            // following ratio request for exactly 200 is then skipped, and any other value is
            // sent.
            m_lastZoomRatioPercent = 200;
            // Each edge gets its own per-step increment: left and top move up from 0, and right
            // and bottom move down from 1. For example, with left 0.2 the left edge at step i is
            // 0.2 * i / MAX_NUM_ZOOM_ANIMATION_STEP.
            double unitX_L = left / MAX_NUM_ZOOM_ANIMATION_STEP;
            double unitY_T = top / MAX_NUM_ZOOM_ANIMATION_STEP;
            double unitX_R = (1.0 - right) / MAX_NUM_ZOOM_ANIMATION_STEP;
            double unitY_B = (1.0 - bottom) / MAX_NUM_ZOOM_ANIMATION_STEP;

            // On the last step i equals MAX_NUM_ZOOM_ANIMATION_STEP, so l, t, r and b land exactly
            // on left, top, right and bottom.
            for (double i = 1.0; i <= MAX_NUM_ZOOM_ANIMATION_STEP; ++i)
            {
                double l = unitX_L * i;
                double t = unitY_T * i;
                double r = 1.0 - unitX_R * i;
                double b = 1.0 - unitY_B * i;

                // Any type other than the live GarraRexVMS goes to the playback SDK, which takes a
                // 1-based camera number; the live call has no camera argument.
                if (m_sdkType == SDKContainer.Type.GarraRexVMS)
                {
                    GarraRexVMSSDK().TS_set_digital_rect_zoom(l, t, r, b);
                }
                else
                {
                    GarraRexVMSPlaybackSDK().TS_set_digital_rect_zoom((short)(camIndex + 1), l, t, r, b);
                }

                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Applies a zoom percentage, but only when it differs from m_lastZoomRatioPercent, which
        /// SetPcRectDigitalZoom also writes. Repeating the same percent therefore sends nothing,
        /// even if the center point has changed.
        /// </summary>
        public void SetPcDigitalZoom(double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short is_show_border)
        {
            is_animated = 0;
            if (m_lastZoomRatioPercent != ratio_percent)
            {
                // The cached value is updated before the backend call and for every type,
                // including types that have no case here, so a later call with the same percent is
                // skipped even if this one did nothing.
                m_lastZoomRatioPercent = ratio_percent;
                switch (m_sdkType)
                {
                    case SDKContainer.Type.GarraRexVMS:
                        {
                            if (is_animated == 0)
                            {
                                // The live SDK takes the percentage and both the center and
                                // destination ratios directly; is_animated is 0 here because it is
                                // overwritten at the top of the method.
                                GarraRexVMSSDK().TS_set_digital_zoom(center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent, is_animated, is_show_border);
                            }
                            else
                            {
                                short srcRatioPercent = GarraRexVMSSDK().TS_get_digital_zoom();
                                if (ratio_percent - srcRatioPercent > 0)
                                {
                                    //zoom in
                                    short wantRatioPercent = (short)(srcRatioPercent + (short)(((short)(ratio_percent - srcRatioPercent)) / MAX_NUM_ZOOM_ANIMATION_STEP));
                                    while (wantRatioPercent <= ratio_percent)
                                    {
                                        GarraRexVMSSDK().TS_set_digital_zoom(center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, wantRatioPercent, is_animated, is_show_border);
                                        Thread.Sleep(12);
                                        wantRatioPercent += (short)(((short)(ratio_percent - srcRatioPercent)) / MAX_NUM_ZOOM_ANIMATION_STEP);
                                    }
                                }
                                else if (ratio_percent - srcRatioPercent < 0)
                                {
                                    //zoom out
                                    short wantRatioPercent = (short)(srcRatioPercent - (short)(((short)(srcRatioPercent - ratio_percent)) / MAX_NUM_ZOOM_ANIMATION_STEP));
                                    while (wantRatioPercent >= ratio_percent)
                                    {
                                        GarraRexVMSSDK().TS_set_digital_zoom(center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, wantRatioPercent, is_animated, is_show_border);
                                        Thread.Sleep(12);
                                        wantRatioPercent -= (short)(((short)(srcRatioPercent - ratio_percent)) / MAX_NUM_ZOOM_ANIMATION_STEP);
                                    }
                                }
                            }
                            break;
                        }
                    case SDKContainer.Type.TvtSdk:
                        {
                            if (m_tvtSdkPackList.mDisplayMod != null)
                            {
                                // The TVT display module, like ONVIF and MPClient below, takes a
                                // float factor: 150 becomes 1.5f. Only the center point is passed,
                                // and dest_x_ratio, dest_y_ratio and is_show_border are not used
                                // for these types.
                                m_tvtSdkPackList.mDisplayMod.zoomVideo((float)(ratio_percent / 100.0f), (float)(center_x_ratio), (float)(center_y_ratio));
                            }
                            break;
                        }
                    case SDKContainer.Type.GarraRexOnvif:
                        {
                            m_onvifInterfaceManagerEx.ZoomVideo((float)(ratio_percent / 100.0f), (float)center_x_ratio, (float)center_y_ratio);
                            break;
                        }
                    case SDKContainer.Type.MPClient:
                        {
                            m_mpClientManager.ZoomVideo((float)(ratio_percent / 100.0f), (float)center_x_ratio, (float)center_y_ratio);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Reads the MX zoom from the live SDK. The SDK reports the ratio as a byte multiplier that
        /// is scaled to a percentage, so 2 becomes 200. For other types the ref values are left
        /// untouched and 0 is returned.
        /// </summary>
        public short GetMxDigitalZoom(ref short center_x_percent, ref short center_y_percent, ref short ratio_percent)
        {
            short resultCode = 0;
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    byte byRatioPercent = 0;
                    resultCode = GarraRexVMSSDK().TS_get_mx_digital_zoom(ref center_x_percent, ref center_y_percent, ref byRatioPercent);
                    ratio_percent = (short)((short)byRatioPercent * 100);
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    // In playback mode this only logs, and resultCode stays 0.
                    MelveTix.AsyncLogWriter.logError(this, "Cannot operation playback digital zoom when viewing live");
                    break;
            }
            return resultCode;
        }

        /// <summary>
        /// Sends the MX zoom to the live SDK as a byte multiplier. Integer division truncates, so
        /// 250 percent becomes 2 and 99 becomes 0.
        /// </summary>
        public void SetMxDigitalZoom(double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    byte byRatioPercent = (byte)(ratio_percent / 100);
                    GarraRexVMSSDK().TS_set_mx_digital_zoom(center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, byRatioPercent);
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    MelveTix.AsyncLogWriter.logError(this, "Cannot operation MX digital zoom when playback");
                    break;
            }
        }

        /// <summary>
        /// Converts a screen pixel into screen and video ratios through the live SDK; for any other
        /// type the ref outputs keep whatever the caller put in them.
        /// </summary>
        public void ConvertPcCamPixelIntoRatio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_convert_cam_pixel_into_ratio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
                    break;
            }
        }

        /// <summary>
        /// Playback counterpart that takes a 0-based cam_id and passes it 1-based; it acts only for
        /// the playback type, and other types leave the outputs unchanged.
        /// </summary>
        public void ConvertPcCamPixelIntoRatio(short cam_id, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_convert_cam_pixel_into_ratio((short)(cam_id + 1), screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
                    break;
            }
        }

        /// <summary>
        /// Passes cam_idx to the SDK unchanged, with no one added, unlike the cam_id + 1 calls
        /// elsewhere here. The FishEyeMode value is cast to short, so its numbering has to match
        /// the SDK's.
        /// </summary>
        public void SetFishEyeMode(int cam_idx, FishEyeMode mode)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_set_fisheye_viewing_mode((short)cam_idx, (short)mode);
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_set_fisheye_viewing_mode((short)cam_idx, (short)mode);
                    break;
            }
        }

        /// <summary>
        /// Sends the flag as 1 or 0 to whichever GarraRex SDK is active; other types ignore it.
        /// </summary>
        public void EnableQuadDecode(bool enabled)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_set_enable_quad_decode(enabled ? (short)1 : (short)0);
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_set_enable_quad_decode(enabled ? (short)1 : (short)0);
                    break;
            }
        }

        /// <summary>
        /// Like ConvertPcCamPixelIntoRatio, but for MX zoom: the video position comes back as whole
        /// percentages, and only the live SDK handles it.
        /// </summary>
        public void ConvertMxPixelIntoRatio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref short video_x_percent, ref short video_y_percent)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_convert_mx_pixel_into_ratio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_percent, ref video_y_percent);
                    break;
            }
        }

        /// <summary>
        /// Fills w and h from the SDK for a 0-based camera and replaces any non-positive result
        /// with 640x480. For unsupported types the caller's initial values are kept when they are
        /// positive and replaced by 640x480 otherwise.
        /// </summary>
        public void GetStreamingResolution(int cam_id, ref short w, ref short h)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_get_streaming_resolution_with_cam_id((short)(cam_id + 1), ref w, ref h);
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_get_streaming_resolution_with_cam_id((short)(cam_id + 1), ref w, ref h);
                    break;
            }

            // The fallback also covers the case where the SDK left w and h at the caller's zeros.
            if (w <= 0 || h <= 0)
            {
                w = 640;
                h = 480;
            }
        }

        /// <summary>
        /// Maps the camera's streaming size to a RES_MODE by its position in Global.ResSizeList, so
        /// the enum order has to match the list order. A size not in the list, or an exception,
        /// yields RES_320x240.
        /// </summary>
        public Global.RES_MODE GetStreamingResolutionMode( int camIndex)
        {
            try
            {
                short w = 0;
                short h = 0;
                GetStreamingResolution(camIndex, ref w, ref h);

                bool isFoundRes = false;
                int resIndex = 0;
                // The search stops at the first exact width-and-height match; an unknown size such
                // as the 640x480 fallback counts as matched only if that size is in the list.
                for (int i = 0; i < Global.ResSizeList.Length; ++i)
                {
                    if (w == Global.ResSizeList[i].Width && h == Global.ResSizeList[i].Height)
                    {
                        resIndex = i;
                        isFoundRes = true;
                        break;
                    }
                }

                if (isFoundRes)
                {
                    return (Global.RES_MODE)resIndex;
                }
                else
                {
                    return Global.RES_MODE.RES_320x240;
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            return Global.RES_MODE.RES_320x240;
        }

        /// <summary>
        /// Reports the host and port of the current connection through the ref arguments. For any
        /// type other than GarraRexVMS and TvtSdk they keep the caller's values, apart from the
        /// space trimming at the end.
        /// </summary>
        public void GetCurrConnectedIpAndPort(ref string ip, ref int port)
        {
            string strPort = "";
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_get_var("CurConnIp", ref ip);
                    GarraRexVMSSDK().TS_get_var("CurConnPort", ref strPort);
                    // Convert.ToInt32 throws on an empty or non-numeric string, and nothing in
                    // this method catches it.
                    port = Convert.ToInt32(strPort);
                    break;
                case SDKContainer.Type.TvtSdk:
                    {
                        if (mTvtSdk != null)
                        {
                            string remoteUrl = m_tvtSdkPackList.mUrl;
                            // Splits "host:port". For example, "host:8000" gives ip "host" and
                            // port 8000. Any text after a second colon is ignored.
                            string[] strUrlPortAry = remoteUrl.Split(':');
                            if (strUrlPortAry.Length >= 2)
                            {
                                try
                                {
                                    // ip is assigned before the port is converted, so if
                                    // conversion fails the catch leaves the new ip with the
                                    // caller's old port.
                                    ip = strUrlPortAry[0];
                                    port = Convert.ToInt32(strUrlPortAry[1]);
                                } catch
                                {

                                }
                            }
                        }
                    }
                    break;
            }
            //remove invalid characters
            int invalidIpCharactersIndex = ip.IndexOf(" ");
            if (invalidIpCharactersIndex >= 0)
            {
                ip = ip.Substring(invalidIpCharactersIndex + 1, ip.Length - (invalidIpCharactersIndex + 1));
            }
        }

        

        /// <summary>
        /// Skips the call when the value equals the last one stored. The value is stored even for
        /// types that do not forward it.
        /// </summary>
        public void SetTempThroughput(int throughput)
        {
            if (m_tempThroughput != throughput)
            {
                m_tempThroughput = throughput;
                switch (m_sdkType)
                {
                    case SDKContainer.Type.GarraRexVMS:
                        GarraRexVMSSDK().TS_set_my_temp_throughput_control(throughput);
                        break;
                }
            }
        }

        /// <summary>
        /// Starts listening for dial-back connections on the port for the live type and records
        /// m_standbyPort and m_isStandby on success. Every other type returns true without doing
        /// anything. The int is cast to short unchecked, so a port above 32767 wraps to a negative
        /// number.
        /// </summary>
        public bool StartDialbackStandby(int port)
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    {
                        short resultCode = GarraRexVMSSDK().TS_start_dialback_standby((short)port, (short)0);
                        if (resultCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Cannot start standby on the port=" + port + ",resultCode=" + resultCode);
                            m_isStandby = false;
                            return false;
                        }
                        m_standbyPort = port;
                        m_isStandby = true;
                        break;
                    }
            }

            return true;
        }

        /// <summary>
        /// m_isStandby is cleared before the result is checked, so the flag is false after this
        /// call whether the SDK stop succeeded or not.
        /// </summary>
        public bool StopDialbackStandby()
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    {
                        short resultCode = GarraRexVMSSDK().TS_stop_dialback_standby();
                        m_isStandby = false;
                        if (resultCode < 0)
                        {
                            return false;
                        }
                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Applies the quality only when it differs from m_videoQuality. The field is updated
        /// first, so a failed or unsupported call still makes later calls with the same value
        /// return at once.
        /// </summary>
        public void SetVideoQuality(VideoQuality videoQuality)
        {
            if (m_videoQuality != videoQuality)
            {
                m_videoQuality = videoQuality;
                short resultCode = 0;
                switch (m_sdkType)
                {
                    case SDKContainer.Type.GarraRexVMS:
                        {
                            resultCode = GarraRexVMSSDK().TS_set_quality((short)videoQuality);
                            break;
                        }
                    case SDKContainer.Type.GarraRexVMSPlayback:

                        if (m_isPlaybackTvt && m_playbackTvtManager != null)
                        {
                            // In TVT playback mode the quality goes to the manager's DVR SDK as an
                            // int, and the plain playback SDK is not called.
                            m_playbackTvtManager.m_tvtDvrSdk.SetVideoQuality((int)m_videoQuality);
                        }
                        else
                        {
                            resultCode = GarraRexVMSPlaybackSDK().TS_set_quality((short)videoQuality);
                        }
                        break;
                    case SDKContainer.Type.TvtSdk:
                        if (mTvtSdk != null)
                        {
                            mTvtSdk.SetVideoQuality((int)videoQuality);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Only the live SDK is queried. A failed query or any other type returns Medium, and a
        /// successful one is cast directly to VideoQuality.
        /// </summary>
        public VideoQuality GetVideoQuality()
        {
            short quality = 0;
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    short resultCode = GarraRexVMSSDK().TS_get_quality(ref quality);
                    if (resultCode < 0)
                    {
                        return VideoQuality.Medium;
                    }
                    return (VideoQuality)quality;
            }
            return VideoQuality.Medium;
        }

        /// <summary>
        /// Sends serial data from the auxiliary port to the live SDK. When the rounded wait is at
        /// most 5000 ms, a delay is set first; the data is sent either way, even if the delay call
        /// fails.
        /// </summary>
        public void SendAuxPortData(byte[] readData, double timeDifferentInMinSecond)
        {
            short resultCode = 0;
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    // Math.Round uses banker's rounding here, so 1234.6 becomes 1235 and 2.5
                    // becomes 2.
                    int waitingTimeInMinSecond = Convert.ToInt32(Math.Round(timeDifferentInMinSecond));
                    if (waitingTimeInMinSecond <= 5000)
                    {
                        resultCode = GarraRexVMSSDK().TS_send_aux_data_delay(waitingTimeInMinSecond);
                        if (resultCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Cannot TS_send_aux_data_delay, resultCode=" + resultCode);
                        }
                    }
                    resultCode = GarraRexVMSSDK().TS_send_aux_data_out(readData, readData.Length);
                    if (resultCode < 0)
                    {
                        MelveTix.AsyncLogWriter.logError(this, "Cannot TS_send_aux_data_out, resultCode=" + resultCode);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the array held in m_actualPTZID itself, not a copy, so a caller that changes it
        /// changes the stored mapping.
        /// </summary>
        public int[] GetPTZID()
        {
            return m_actualPTZID;
        }

        /// <summary>
        /// Builds a camera-to-PTZ-id table. It starts as the identity mapping 1..MAX_NUM_OF_CAMERA,
        /// and the live SDK's space-separated list overrides the leading entries.
        /// </summary>
        private int[] GetPTZIDFromSDK()
        {
            int[] ptzidAry = new int[Global.MAX_NUM_OF_CAMERA];
            for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; ++i)
            {
                ptzidAry[i] = i + 1;
            }
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    string str_ptz_id = "";
                    short resultCode = GarraRexVMSSDK().TS_get_ptz_id(ref str_ptz_id);
                    if (resultCode < 0)
                    {
                        MelveTix.AsyncLogWriter.logError(this, "Cannot TS_send_aux_data_out, resultCode=" + resultCode);
                    }
                    else
                    {
                        if (ShowConnectionStatusInSDK)
                        {
                            MelveTix.AsyncLogWriter.logMessage(this, "GetPTZIDFromSDK=" + str_ptz_id);
                        }

                        string[] ary_ptz_id = str_ptz_id.Split(' ');
                        // The SDK string ends with a space, so Split yields one extra empty token.
                        // That is why up to Length + 1 tokens are accepted and the loop stops one
                        // short. For example, "5 6 " gives [5, 6, 3, 4, ...].
                        if (ary_ptz_id.Length <= (ptzidAry.Length + 1) && (ary_ptz_id.Length >= 1))
                        {
                            for (int i = 0; i < ary_ptz_id.Length - 1; ++i)
                            {
                                // A token that is not a number makes Convert.ToInt32 throw, and
                                // nothing in this method catches it.
                                ptzidAry[i] = Convert.ToInt32(ary_ptz_id[i]);
                            }
                        }
                        return ptzidAry;
                    }
                    break;
            }
            return ptzidAry;
        }

        /// <summary>
        /// Returns the live SDK's result directly, and -100 for any other type.
        /// </summary>
        public int GetEventSuspensionSettings()
        {
            if (m_sdkType == SDKContainer.Type.GarraRexVMS)
            {
                int resultCode = GarraRexVMSSDK().TS_get_event_suspension();
                return resultCode;
            }
            return -100;
        }

        /// <summary>
        /// Joins the three arrays into parallel SEP_CHAR-separated strings. For example, event ids
        /// {4, 7} become "4" SEP_CHAR "7". sensorIDs and eventSuspensionTimes must be at least as
        /// long as eventIDs, and numOfEvent is passed as given, not counted from the arrays.
        /// </summary>
        public int SetEventSuspensionSettings(int mode, int numOfEvent, int[] eventIDs, int[] sensorIDs, int[] eventSuspensionTimes)
        {
            StringBuilder strBuilderEventIDs = new StringBuilder();
            StringBuilder strBuilderSensorIDs = new StringBuilder();
            StringBuilder strBuilderSuspensionTimes = new StringBuilder();
            for (int i = 0; i < eventIDs.Length; ++i)
            {
                strBuilderEventIDs.Append(eventIDs[i]);
                strBuilderSensorIDs.Append(sensorIDs[i]);
                strBuilderSuspensionTimes.Append(eventSuspensionTimes[i]);
                if (i < eventIDs.Length - 1)
                {
                    strBuilderEventIDs.Append(SEP_CHAR);
                    strBuilderSensorIDs.Append(SEP_CHAR);
                    strBuilderSuspensionTimes.Append(SEP_CHAR);
                }
            }

            // The strings are built for every type, but only the live SDK receives them; other
            // types return -100.
            if (m_sdkType == SDKContainer.Type.GarraRexVMS)
            {
                int resultCode = GarraRexVMSSDK().TS_set_event_suspension((short)mode, (short)numOfEvent, strBuilderEventIDs.ToString(), strBuilderSensorIDs.ToString(), strBuilderSuspensionTimes.ToString());


                return resultCode;
            }
            return -100;
        }

        /// <summary>
        /// Forwards the SDK's save result to m_onSiteSettingSavedEvent, with any non-zero is_saved
        /// reported as true.
        /// </summary>
        private void SDKContainer_TS_on_setting_saved(object sender, AxMeldeLin._DGarraRex_VMSEvents_TS_on_setting_savedEvent e)
        {
            if (m_onSiteSettingSavedEvent != null)
            {
                m_onSiteSettingSavedEvent(this, m_sdkIndex, e.is_saved == 0 ? false : true);
            }
        }

        /// <summary>
        /// Only requests the status; the answer is not returned here. Exceptions from the SDK call
        /// are logged and swallowed.
        /// </summary>
        public void RequestHDDStatus()
        {
            try
            {
                if (m_sdkType == SDKContainer.Type.GarraRexVMS)
                {
                    GarraRexVMSSDK().TS_request_hdd_status();
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Overload for the playback SDK's footage-extraction-protection event; any non-zero enable
        /// is reported as true.
        /// </summary>
        private void SDKContainer_TS_on_setting_saved(object sender, AxObneTro._DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent e)
        {
            if (m_onFootagePasswordProtectionEnableSettingEvent != null)
            {
                m_onFootagePasswordProtectionEnableSettingEvent(this, m_sdkIndex, e.enable == 0 ? false : true);
            }
        }

        /// <summary>
        /// Returns the playback SDK's result directly, and -100 for any other type, the same
        /// convention as the setters below.
        /// </summary>
        public int GetFootageExtractionProtectionEnable()
        {
            if (m_sdkType == SDKContainer.Type.GarraRexVMSPlayback)
            {
                int resultCode = GarraRexVMSPlaybackSDK().TS_get_footage_extraction_protection();
                return resultCode;
            }
            return -100;
        }

        /// <summary>
        /// The bool is sent as 1 or 0; the SDK result is returned unchanged, and other types get
        /// -100.
        /// </summary>
        public int SetFootageExtractionProtectionEnable(bool enable)
        {
            if (m_sdkType == SDKContainer.Type.GarraRexVMSPlayback)
            {
                int resultCode = GarraRexVMSPlaybackSDK().TS_set_footage_extraction_protection(enable ? (short)1 : (short)0);
                return resultCode;
            }
            return -100;
        }
        /// <summary>
        /// The password is passed through unchanged and only for the playback type; other types get
        /// -100.
        /// </summary>
        public int SetFootageExtractionPassword(string password)
        {
            if (m_sdkType == SDKContainer.Type.GarraRexVMSPlayback)
            {
                int resultCode = GarraRexVMSPlaybackSDK().TS_set_footage_extraction_password(password);
                return resultCode;
            }
            return -100;
        }

        /// <summary>
        /// Returns 1 when all three limits equal the stored ones, without calling the SDK.
        /// Otherwise it stores them and returns the live SDK result, or -100 for other types.
        /// Because the values are stored even then, repeating the same values later returns 1.
        /// </summary>
        public short SetLiveResolutionLimitSettings(LiveResolutionLimitSettings lanSetting, LiveResolutionLimitSettings bbSetting, LiveResolutionLimitSettings nbSetting)
        {
            bool isSettingChanged = false;
            if (m_lanSetting != lanSetting ||
                m_bbSetting != bbSetting ||
                m_nbSetting != nbSetting)
            {
                m_lanSetting = lanSetting;
                m_bbSetting = bbSetting;
                m_nbSetting = nbSetting;
                isSettingChanged = true;
            }
            else
            {
                return 1;
            }

            if (m_sdkType == SDKContainer.Type.GarraRexVMS)
            {
                if (isSettingChanged)
                {
                    short resultCode = GarraRexVMSSDK().TS_set_live_resolution_mode((short)lanSetting, (short)bbSetting, (short)nbSetting);
                    return resultCode;
                }
                return 1;
            }
            return -100;
        }

        /// <summary>
        /// Returns m_maxNumOfSwitches names. The live SDK is asked for each switch by its 1-based
        /// number, and the TVT SDK gets generated translated names such as "Switch 1".
        /// </summary>
        public string[] GetSwitchName()
        {
            // Entries not filled stay null, for any SDK type other than GarraRexVMS, or for TVT
            // switches beyond the number of sensor outputs.
            string[] switchList = new string[m_maxNumOfSwitches];
            if (m_sdkType == SDKContainer.Type.GarraRexVMS)
            {

                for (short i = 0; i < switchList.Length; ++i)
                {
                    // Each entry is preset to an empty string before the ref call, so a switch the
                    // SDK does not fill reads as empty rather than null.
                    switchList[i] = "";
                    GarraRexVMSSDK().TS_get_switch_name((short)(i + 1), ref switchList[i]);
                }
            }
            else if (m_sdkType == SDKContainer.Type.TvtSdk)
            {
                if (mTvtSdk != null)
                {
                    int totalSensorOutput = mTvtSdk.getTotalSensorOutputSize();

                    for (short i = 0; i < totalSensorOutput && i < switchList.Length; ++i)
                    {
                        switchList[i] = LangTranslationLib.LangTranslator.Translate("Switch") + " " + (i + 1);
                    }
                }
            }
            return switchList;
        }

        /// <summary>
        /// Use for TVT recover log only
        /// </summary>
        /// <param name="start"></param>
        /// <param name="info"></param>
        public void ExtractTvtRecLog(bool start, FootageExtractionCtrl.FootageExtractionForTvtManager.TvtFootageExtractionInfo info)
        {
            // Acts only in TVT playback mode and does not check m_sdkType; otherwise the call is
            // ignored.
            if (m_isPlaybackTvt && m_playbackTvtManager != null)
            {
                m_playbackTvtManager.ExtractTvtRecLog(start, info);
            }
        }

        /// <summary>
        /// Use for TVT recover log only
        /// </summary>
        /// <param name="search"></param>
        public void SearchTvtRecLog(FootageExtractionCtrl.FootageExtractionForTvtManager.TvtRecLogSearch search)
        {
            // Same guard as ExtractTvtRecLog: without the TVT playback manager the search request
            // is dropped.
            if (m_isPlaybackTvt && m_playbackTvtManager != null)
            {
                m_playbackTvtManager.SearchTvtRecLog(search);
            }
        }

        /// <summary>
        /// Returns Global.MAX_NUM_OF_SENSOR alarm names. The GarraRex live and playback SDKs are
        /// asked by 1-based sensor number, and a failed lookup leaves an empty string. For any
        /// other type the entries stay null.
        /// </summary>
        public string[] GetAlarmSensor()
        {
            string[] sensorList = new string[Global.MAX_NUM_OF_SENSOR];
            if (m_sdkType == SDKContainer.Type.GarraRexVMS)
            {

                for (short i = 0; i < Global.MAX_NUM_OF_SENSOR; ++i)
                {
                    sensorList[i] = "";
                    short resultCode = GarraRexVMSSDK().TS_get_alarm_name((short)(i + 1), ref sensorList[i]);
                    // The entry is reset to "" after a failure, so anything the SDK wrote into the
                    // ref string during a failed call is dropped.
                    if (resultCode < 0)
                    {
                        sensorList[i] = "";
                    }
                }
            }
            else if (m_sdkType == SDKContainer.Type.GarraRexVMSPlayback)
            {

                for (short i = 0; i < Global.MAX_NUM_OF_SENSOR; ++i)
                {
                    sensorList[i] = "";
                    short resultCode = GarraRexVMSPlaybackSDK().TS_get_alarm_name((short)(i + 1), ref sensorList[i]);
                    if (resultCode < 0)
                    {
                        sensorList[i] = "";
                    }
                }
            }
            else if (m_sdkType == SDKContainer.Type.TvtSdk)
            {
                if (mTvtSdk != null)
                {
                    for (short i = 0; i < Global.MAX_NUM_OF_SENSOR; ++i)
                    {
                        // The TVT SDK is indexed from 0, unlike the 1-based GarraRex alarm ids
                        // above.
                        sensorList[i] = mTvtSdk.getAlarmName(i);
                    }
                }                
            }
            return sensorList;
        }

        /// <summary>
        /// Returns true for every SDK type; the switch has no case that returns false.
        /// </summary>
        public bool GetisSupportPTZSubFunction()
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    return true;
                default:
                    return true;
            }
        }
    }
}
