/*
 * Wraps the playback, screen-layout and image calls of several video SDK controls behind one
 * object, choosing the backend from m_sdkType. In the VMSPlayback case, most methods make a second
 * choice: they go to the TVT playback manager when m_isPlaybackTvt is set and m_playbackTvtManager
 * exists, and otherwise to the VMSPlayback control. SDK result codes are mostly written to
 * AsyncLogWriter rather than returned, so callers of the void methods get no success or failure.
 * GetVariantImage shares m_imageBuffer across calls, and GetCamName caches its result in
 * m_camNameList. Other files read StartPlayback's recorded camera index and page.
 */
using System;
using System.Windows.Forms;
using TELREVEX;
using LanreTia;
using MelveTix;
using VideoViewXml;
using Microsoft.Win32;
using RemoteController;
using LangTranslationLib;
using SiteManagementCtrl;

namespace VV
{
    /// <summary>
    /// GarraRex SDK (VMS, VMSPlayback, TVT) container class
    /// </summary>
    public partial class SDKContainer
    {
        #region SDK wrapper functions

        /// <summary>
        /// Start playback
        /// </summary>
        /// <param name="startDateTime"></param>
        /// <param name="camIndex"></param>
        public void StartPlayback(DateTime startDateTime, uint camIndex, PlaybackModes playbackMode)
        {
            // Only the GarraRexVMSPlayback case is handled; for every other m_sdkType value the
            // call does nothing.
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    short resultCode = (short)SDKConstDefine.sdkRes_generalError;
                    // The camera index is recorded before either branch runs, so it is kept even
                    // when the TVT path is taken or the SDK call then fails.
                    m_lastStartPlaybackCamIndex = (int)camIndex;
                    // The TVT path needs both the flag and a non-null manager; a set flag with a
                    // null manager falls through to the VMSPlayback control. Most methods below
                    // make the same two-part choice.
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        // Page is 0 when the low byte of camIndex is zero and 1 otherwise:
                        // camIndex 0x100 gives page 0, and camIndex 3 gives page 1.
                        this.m_playbackTvtCamPage = ((camIndex & 0xff) == 0) ? 0 : 1;
                        // The end time is the start time moved forward by
                        // 10 years, which gives the end a wide margin.
                        m_playbackTvtManager.StartPlayback((int)camIndex, startDateTime, startDateTime.AddYears(10));
                    }
                    else
                    {
                        // The start time is formatted time first, then day/month/year, using
                        // m_cultureInfo, so 14:05:09 leads the string and the date follows. An
                        // empty string goes in the second argument. The playback mode enum is
                        // passed as its numeric ushort value.
                        resultCode = GarraRexVMSPlaybackSDK().TS_start_playback_nearest_with_specified_cam(startDateTime.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo), string.Empty, camIndex, (ushort)playbackMode);
                        // A failure is only logged; the method is void, so callers cannot see the
                        // code. On the TVT path resultCode keeps its general-error start value and
                        // is not checked.
                        if (resultCode != (short)SDKConstDefine.sdkRes_noError)
                        {
                            AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Request start playback result= " + resultCode);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Stop playback
        /// </summary>
        public void StopPlayback()
        {
            // As in StartPlayback, only the VMSPlayback type reacts, and the TVT manager and the
            // SDK control are never both called.
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    short resultCode = (short)SDKConstDefine.sdkRes_generalError;
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        m_playbackTvtManager.StopPlayback();
                    }
                    else
                    {
                        // This entry is written before the SDK call, so it appears in the log even
                        // when the stop request then fails.
                        AsyncLogWriter.logMessage(this, "Stop playback");
                        resultCode = GarraRexVMSPlaybackSDK().TS_stop_playback();
                        if (resultCode != (short)SDKConstDefine.sdkRes_noError)
                        {
                            AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Request stop playback result= " + resultCode);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Resume playback
        /// </summary>
        public void PlayPlayback()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    short resultCode = (short)SDKConstDefine.sdkRes_generalError;
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        m_playbackTvtManager.PlayPlayback();
                    }
                    else
                    {
                        // Resumes through the VMSPlayback control; a code other than
                        // sdkRes_noError is logged and nothing is returned.
                        resultCode = GarraRexVMSPlaybackSDK().TS_playback_play();
                        if (resultCode != (short)SDKConstDefine.sdkRes_noError)
                        {
                            AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Request stop playback result= " + resultCode);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Forward playback
        /// </summary>
        public void ForwardPlayback(int type)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    short resultCode = (short)SDKConstDefine.sdkRes_generalError;
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        // The TVT manager has a single fast-forward action, so the type argument
                        // is not passed on this path.
                        m_playbackTvtManager.FastForwardPlayback();
                    }
                    else
                    {
                        // resultCode is reset here and then overwritten by whichever forward call
                        // runs below.
                        resultCode = (short)SDKConstDefine.sdkRes_noError;
                        // Type 0 selects the plain forward request. Any other value, including
                        // negatives, goes to the extended call after a cast to short, so values
                        // outside the short range wrap.
                        if (type == 0)
                        {
                            resultCode = GarraRexVMSPlaybackSDK().TS_playback_forward();
                        }
                        else
                        {
                            resultCode = GarraRexVMSPlaybackSDK().TS_playback_forward_ex((short)type);
                        }
                        if (resultCode != (short)SDKConstDefine.sdkRes_noError)
                        {
                            AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Request forward playback result= " + resultCode);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// This method does not check m_sdkType, unlike the other transport methods. It acts
        /// whenever the TVT flag and manager are both present, and otherwise does nothing.
        /// </summary>
        public void StepPlayback()
        {
            if (m_isPlaybackTvt && m_playbackTvtManager != null)
            {
                m_playbackTvtManager.StepPlayback();
            }
        }

        /// <summary>
        /// Pause playback
        /// </summary>
        public void PausePlayback()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    short resultCode = (short)SDKConstDefine.sdkRes_generalError;
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        // Pausing in TVT mode goes straight to the manager, and no result is read
                        // back.
                        m_playbackTvtManager.PausePlayback();
                    }
                    else
                    {
                        // Pause through the VMSPlayback control; a failing code is only logged.
                        resultCode = GarraRexVMSPlaybackSDK().TS_playback_pause();
                        if (resultCode != (short)SDKConstDefine.sdkRes_noError)
                        {
                            AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Request pause playback result= " + resultCode);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Backward playback
        /// </summary>
        public void BackwardPlayback()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    short resultCode = (short)SDKConstDefine.sdkRes_generalError;
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        // Backward maps to the TVT manager's fast-backward action, which, like
                        // fast-forward, takes no speed argument.
                        m_playbackTvtManager.FastBackwardPlayback();
                    }
                    else
                    {
                        resultCode = GarraRexVMSPlaybackSDK().TS_playback_backward();
                        if (resultCode != (short)SDKConstDefine.sdkRes_noError)
                        {
                            AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Request backward playback result= " + resultCode);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Get current state
        /// </summary>
        /// <returns></returns>
        public SDKState GetState()
        {
            // Idle is the result for any SDK type not matched below.
            SDKState state = SDKState.Idle;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // The VMS control's state number is cast directly to SDKState, with no range
                    // check.
                    state = (SDKState)GarraRexVMSSDK().nx_sys_state;
                    break;
                case Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        int systemState = m_playbackTvtManager.GetSystemState();
                        // The TVT state is reduced to two values: 0 maps to Idle and any other
                        // number maps to Connected.
                        if (systemState == 0)
                        {
                            state = SDKState.Idle;
                        }
                        else
                        {
                            state = SDKState.Connected;
                        }
                    }
                    else
                    {
                        // playbackState starts at 0, which the SDK call may overwrite through ref.
                        short playbackState = 0;
                        int resultCode = GarraRexVMSPlaybackSDK().TS_get_system_state(ref playbackState);

                        if (resultCode < 0)
                        {
                            AsyncLogWriter.logError(this, m_unitType.ToString() + "->Error getting recording log range, resultCode=" + resultCode);
                        }

                        // The cast happens even when resultCode is negative, so after a failed
                        // query the state is whatever the SDK left in playbackState, starting from
                        // 0.
                        state = (SDKState)playbackState;
                    }
                    break;
            }
            return state;
        }

        /// <summary>
        /// Set specified disk which is selected as playback target
        /// </summary>
        /// <param name="diskNum"></param>
        /// <param name="type"></param>
        public void SetSelectedDuplicatedRecDisk(int diskNum, int type)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // In TVT mode the call is ignored, and the manager is not checked for null.
                    if (m_isPlaybackTvt)
                    { 
                    }
                    else
                    {
                        // The SDK receives type first and disk number second, the reverse of this
                        // method's parameter order.
                        GarraRexVMSPlaybackSDK().TS_set_current_duplicated_rec_disk((short)type, (short)diskNum);
                    }
                    break;
            }
        }

        /// <summary>
        /// Request current playback disk
        /// </summary>
        public void GetCurrentDuplicatedRecordingDisk()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt)
                    { 
                    }
                    else
                    {
                        // Only sends the request; the method returns nothing and reads no result
                        // here.
                        GarraRexVMSPlaybackSDK().TS_request_current_duplicated_rec_disk();
                    }
                    break;
            }
        }

        /// <summary>
        /// Request 100fps recording
        /// </summary>
        public void GetIs100FrameModeRecording()
        {
            // resultCode stays 0 for SDK types other than the two handled below, so no event is
            // raised for them.
            short resultCode = 0;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    resultCode = GarraRexVMSSDK().TS_request_is_100fps_recording();
                    // Handlers learn of a failed request through OnRequested100FrameModeEvent(this, false); a successful
                    // request does not raise the event here.
                    if (resultCode < 0 && OnRequested100FrameModeEvent != null)
                    {
                        OnRequested100FrameModeEvent(this, false);
                    }
                    break;
                case Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        // The TVT path never queries the recorder and reports false to any handler
                        // directly.
                        if (OnRequested100FrameModeEvent != null)
                        {
                            OnRequested100FrameModeEvent(this, false);
                        }
                    }
                    else
                    {
                        // Only a negative code raises the event here; zero or positive codes raise
                        // nothing from this method.
                        resultCode = GarraRexVMSPlaybackSDK().TS_request_is_100fps_recording();
                        if (resultCode < 0 && OnRequested100FrameModeEvent != null)
                        {
                            OnRequested100FrameModeEvent(this, false);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Close preparation
        /// </summary>
        public void PreClose()
        {
        }

        /// <summary>
        /// Close
        /// </summary>
        public void Close()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // Releases the playback control; for the VMS type and all other types, Close
                    // does nothing.
                    GarraRexVMSPlaybackSDK().TS_release_ctrl();
                    break;
            }

        }

        /// <summary>
        /// Request HDD info
        /// </summary>
        public void RequestHDDInfo()
        {
            int resultCode = (short)SDKConstDefine.sdkRes_generalError;
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // A negative code is logged as an error; the method is void, so the code is
                    // not returned to callers.
                    resultCode = GarraRexVMSPlaybackSDK().TS_request_hdd_info();
                    if (resultCode < 0)
                    {
                        AsyncLogWriter.logError(this, m_unitType.ToString() + "->Error getting hdd info, resultCode=" + resultCode);
                    }
                    break;
            }
        }

        /// <summary>
        /// Initialises the VMSPlayback control with the given key and returns the SDK's code; other
        /// SDK types return sdkRes_noError without any call.
        /// </summary>
        public short InitSDK(string key)
        {
            short resultCode = (short)SDKConstDefine.sdkRes_noError;
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    resultCode = GarraRexVMSPlaybackSDK().TS_initialize(key);
                    // The failure is logged but the code is still returned, so the caller decides
                    // how to react.
                    if (resultCode < 0)
                    {
                        AsyncLogWriter.logError(this, m_unitType.ToString() + "->Cannot init playback sdk");
                    }
                    break;
            }
            return resultCode;
        }

        /// <summary>
        /// Set visible
        /// </summary>
        /// <param name="visible"></param>
        public void SetSDKVisible(bool visible)
        {
            // Visibility is set on the control that matches m_sdkType; other types are left alone.
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().Visible = visible;
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().Visible = visible;
                    break;
            }
        }

        /// <summary>
        /// Get is supporting video settings (of VMSPLayback.exe)
        /// </summary>
        /// <returns></returns>
        public bool GetIsSupportVideoSettings()
        {
            short resultCode = (short)SDKConstDefine.sdkRes_generalError;
            resultCode = 1;
            if (resultCode != (short)SDKConstDefine.sdkRes_noError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 1HD Support
        /// </summary>
        /// <returns></returns>
        public bool GetIsSupportHDD()
        {
            // resultCode starts as sdkRes_noError and is then overwritten through ref by each
            // feature query.
            short resultCode = (short)SDKConstDefine.sdkRes_noError;
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // The three features are checked in order: 1HD, 2HD, then removable HD. The
                    // chain stops at the first query that leaves a value other than
                    // sdkRes_noError.
                    GarraRexVMSPlaybackSDK().TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.Support1HD), ref resultCode);
                    if (resultCode == (short)SDKConstDefine.sdkRes_noError)
                    {
                        GarraRexVMSPlaybackSDK().TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.Support2HD), ref resultCode);
                    }
                    if (resultCode == (short)SDKConstDefine.sdkRes_noError)
                    {
                        GarraRexVMSPlaybackSDK().TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportRemovableHD), ref resultCode);
                    }
                    break;
            }
            // True means at least one query left a value other than sdkRes_noError. For SDK types
            // other than VMSPlayback no query runs, so the result is false.
            if (resultCode != (short)SDKConstDefine.sdkRes_noError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get max number of camera
        /// </summary>
        /// <returns></returns>
        public short GetMaxNumOfCam()
        {
            // The global maximum is the result for unmatched SDK types. It is also the starting
            // value passed by ref to the VMSPlayback SDK call.
            short camNum = (short)Global.MAX_NUM_OF_CAMERA;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // The VMS control is counted as a single camera.
                    camNum = 1;
                    break;
                case Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        camNum = m_playbackTvtManager.GetMaxNumOfCam();
                    }
                    else
                    {
                        GarraRexVMSPlaybackSDK().TS_get_cam_num(ref camNum);
                    }
                    break;
                case Type.TvtSdk:
                    // The TvtSdk total is narrowed to short.
                    camNum = (short)mTvtSdk.getTotalCamSize();
                    break;
            }
            return camNum;
        }


        /// <summary>
        /// Rebuilds the VMSPlayback window set, and only for that type. It first hides all windows
        /// and closes window 0, then auto-creates windows for "ALL" using fixed numeric arguments.
        /// </summary>
        public void InitScreenMode(GarraRexStandardScreenMode mode)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_hide_window_s("ALL");
                    GarraRexVMSPlaybackSDK().TS_close_window((short)0);
                    GarraRexVMSPlaybackSDK().TS_auto_create_windows_s("ALL", 1, 0, 0, 640, 480);
                    break;
            }
        }

        /// <summary>
        /// Returns one camera image as an object and fills the ref outputs with the return code,
        /// byte size, dimensions and a timestamp string. Decoded-frame paths copy the pixels into a
        /// new array sized to the bytes used, so the shared m_imageBuffer can be dropped at the end
        /// of each call. If no branch produces an image, null is returned; returnCode is then left
        /// unchanged or set to sdkRes_generalError, depending on the path.
        /// </summary>
        public Object GetVariantImage(short camIndex, ref short returnCode, ref short width, ref short height, ref int imgSize, ref string imgDateTimeString, ref short overlayWidth, ref short overlayHeight, ref Object overlay, bool needOverlay)
        {
            // A full garbage collection runs before any large frame buffer is allocated, and again
            // after the buffer is released.
            GC.Collect();
            // 3840 × 2160 × 4 = 33,177,600 bytes, enough for one 3840 by 2160 frame at four bytes
            // per pixel. Only the ONVIF and MPClient paths use this size, and they allocate it
            // once instead of asking the decoder for dimensions first.
            int imageBufferSize = 3840 * 2160 * 4;
            Object imageObject = null;
            try
            {
                switch (m_sdkType)
                {
                    case Type.GarraRexVMS:
                        // The overlay is fetched first, with overlayWidth seeded to 1. The main
                        // image call afterwards overwrites returnCode, imgSize and
                        // imgDateTimeString, so those outputs describe the main image.
                        if (needOverlay)
                        {
                            overlayWidth = 1;
                            overlay = GarraRexVMSSDK().TS_get_current_cam_image(camIndex, ref returnCode, ref overlayWidth, ref overlayHeight, ref imgSize, ref imgDateTimeString);
                        }
                        imageObject = GarraRexVMSSDK().TS_get_current_cam_image(camIndex, ref returnCode, ref width, ref height, ref imgSize, ref imgDateTimeString);
                        break;
                    case Type.GarraRexVMSPlayback:
                        if (m_isPlaybackTvt && m_playbackTvtManager != null)
                        {
                            // In hardware-decode mode, a snapshot is taken from the display module
                            // at camIndex instead of decoding a frame.
                            if (TvtSdkPackList.mVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode)
                            {
                                int outWidth = 0;
                                int outHeight = 0;
                                imageObject = m_playbackTvtManager.m_displayMod[camIndex].snapshot(ref outWidth, ref outHeight);
                                // This timestamp is the local time of the snapshot, not a frame
                                // time from the recorder.
                                DateTime currentTime = DateTime.Now;
                                if (imageObject != null)
                                {
                                    returnCode = (short)SDKConstDefine.sdkRes_noError;
                                    // The cast requires the snapshot to be a byte array; imgSize
                                    // is its full length.
                                    imgSize = ((byte[])imageObject).Length;
                                    width = (short)outWidth;
                                    height = (short)outHeight;
                                    imgDateTimeString = currentTime.ToString("dd/MM/yyyy HH:mm:ss");
                                }
                            }
                            else
                            {
                                bool status = false;
                                int frameType = 0;
                                int outWidth = 0;
                                int outHeight = 0;
                                DateTime timestamp = DateTime.Now;
                                // returnCode starts as a general error and only becomes
                                // sdkRes_noError when a usable frame is copied.
                                returnCode = (short)SDKConstDefine.sdkRes_generalError;
                                int outBufferUsed = 0;
                                // A one-byte buffer is enough for the first decoder call, whose
                                // job is to report the frame width and height.
                                if (m_imageBuffer == null)
                                {
                                    m_imageBuffer = new byte[1];
                                }
                                // First pass: with the tiny buffer, the decoder fills outWidth and
                                // outHeight, and the buffer contents are not used.
                                m_playbackTvtManager.m_tvtDvrSdk.GetDecodedFrame(
                                (int)camIndex, ref status, ref frameType,
                                ref outWidth, ref outHeight, ref timestamp, m_imageBuffer, m_imageBuffer.Length, ref outBufferUsed);
                                // The buffer is resized to width × height × 4 bytes, so 1920 ×
                                // 1080 gives 8,294,400 bytes. If the first pass reported a zero
                                // size, the array is empty and the check below rejects the frame.
                                m_imageBuffer = new byte[outWidth * outHeight * 4];
                                // Second pass: the correctly sized buffer receives the pixels, and
                                // outBufferUsed reports how many bytes were written.
                                m_playbackTvtManager.m_tvtDvrSdk.GetDecodedFrame(
                                    (int)camIndex, ref status, ref frameType,
                                    ref outWidth, ref outHeight, ref timestamp, m_imageBuffer, m_imageBuffer.Length, ref outBufferUsed);
                                AsyncLogWriter.logMessage(this, "camIndex=" + camIndex + ",frameType=" + frameType + ",outWidht=" + outWidth + ",outHeight=" + outHeight + ",size=" + outBufferUsed);
                                // A frame counts only if the decoder set status and both
                                // dimensions are positive.
                                if (status && outWidth > 0 && outHeight > 0)
                                {
                                    returnCode = (short)SDKConstDefine.sdkRes_noError;
                                    // Only outBufferUsed bytes are copied, so the returned array
                                    // holds the data and not the whole buffer.
                                    imageObject = new byte[outBufferUsed];
                                    Array.Copy(m_imageBuffer, (byte[])imageObject, outBufferUsed);
                                    imgSize = outBufferUsed;
                                    width = (short)outWidth;
                                    height = (short)outHeight;
                                    // Here the timestamp is the one the decoder reported for the
                                    // frame.
                                    imgDateTimeString = timestamp.ToString("dd/MM/yyyy HH:mm:ss");
                                }
                            }
                        }
                        else
                        {
                            if (needOverlay)
                            {
                                overlayWidth = 1;
                                overlay = GarraRexVMSPlaybackSDK().TS_get_current_cam_image(camIndex, ref returnCode, ref overlayWidth, ref overlayHeight, ref imgSize, ref imgDateTimeString);
                            }
                            imageObject = GarraRexVMSPlaybackSDK().TS_get_current_cam_image(camIndex, ref returnCode, ref width, ref height, ref imgSize, ref imgDateTimeString);
                        }
                        break;
                    case Type.TvtSdk:
                        // Without a pack nothing is fetched, and null is returned with returnCode
                        // unchanged.
                        TvtSdkPackList.TvtPack pack = GetTvtPack(this.m_tvtSdkPackList);
                        if (pack != null)
                        {
                            if (TvtSdkPackList.mVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode)
                            {
                                int outWidth = 0;
                                int outHeight = 0;
                                // The snapshot comes from the pack list's single display module;
                                // camIndex is not used on this path.
                                imageObject = m_tvtSdkPackList.mDisplayMod.snapshot(ref outWidth, ref outHeight);
                                DateTime currentTime = DateTime.Now;
                                if (imageObject != null)
                                {
                                    returnCode = (short)SDKConstDefine.sdkRes_noError;
                                    imgSize = ((byte[])imageObject).Length;
                                    width = (short)outWidth;
                                    height = (short)outHeight;
                                    imgDateTimeString = currentTime.ToString("dd/MM/yyyy HH:mm:ss");
                                }
                            }
                            else
                            {
                                bool status = false;
                                int frametype = 0;
                                int outWidth = 0;
                                int outHeight = 0;
                                DateTime timestamp = DateTime.Now;
                                returnCode = (short)SDKConstDefine.sdkRes_generalError;
                                int outBufferUsed = 0;
                                if (m_imageBuffer == null)
                                {
                                    m_imageBuffer = new byte[1];
                                }
                                // Uses the same two-pass sizing as the TVT playback path, but
                                // through the pack's own SDK instance.
                                pack.mTvtSdk.GetDecodedFrame(
                                (int)camIndex, ref status, ref frametype,
                                ref outWidth, ref outHeight, ref timestamp, m_imageBuffer, m_imageBuffer.Length, ref outBufferUsed);
                                m_imageBuffer = new byte[outWidth * outHeight * 4];
                                pack.mTvtSdk.GetDecodedFrame(
                                    (int)camIndex, ref status, ref frametype,
                                    ref outWidth, ref outHeight, ref timestamp, m_imageBuffer, m_imageBuffer.Length, ref outBufferUsed);
                                AsyncLogWriter.logMessage(this, "camIndex=" + camIndex + ",frameType=" + frametype + ",outWidht=" + outWidth + ",outHeight=" + outHeight + ",size=" + outBufferUsed);
                                if (status && outWidth > 0 && outHeight > 0)
                                {
                                    returnCode = (short)SDKConstDefine.sdkRes_noError;
                                    imageObject = new byte[outBufferUsed];
                                    Array.Copy(m_imageBuffer, (byte[])imageObject, outBufferUsed);
                                    imgSize = outBufferUsed;
                                    width = (short)outWidth;
                                    height = (short)outHeight;
                                    imgDateTimeString = timestamp.ToString("dd/MM/yyyy HH:mm:ss");
                                }
                            }
                        }
                        break;
                    case Type.GarraRexOnvif:
                        // ONVIF reads this object's m_currentVideoMode, while the TVT paths read
                        // the static TvtSdkPackList.mVideoMode.
                        if (m_currentVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode)
                        {
                            int outWidth = 0;
                            int outHeight = 0;
                            imageObject = m_onvifInterfaceManagerEx.snapshot(ref outWidth, ref outHeight);
                            DateTime currentTime = DateTime.Now;
                            if (imageObject != null)
                            {
                                returnCode = (short)SDKConstDefine.sdkRes_noError;
                                imgSize = ((byte[])imageObject).Length;
                                width = (short)outWidth;
                                height = (short)outHeight;
                                imgDateTimeString = currentTime.ToString("dd/MM/yyyy HH:mm:ss");
                            }
                        }
                        else
                        {
                            bool status = false;
                            int frameType = 0;
                            int outWidth = 0;
                            int outHeight = 0;
                            DateTime timestamp = DateTime.Now;
                            returnCode = (short)SDKConstDefine.sdkRes_generalError;
                            int outBufferUsed = 0;
                            if (m_imageBuffer == null)
                            {
                                // Unlike the TVT paths, ONVIF allocates the fixed-size buffer once
                                // and decodes in a single pass.
                                m_imageBuffer = new byte[imageBufferSize];
                            }
                            m_onvifInterfaceManagerEx.GetDecodedFrame(
                            (int)camIndex, ref status, ref frameType,
                            ref outWidth, ref outHeight, ref timestamp, m_imageBuffer, m_imageBuffer.Length, ref outBufferUsed);
                            AsyncLogWriter.logMessage(this, "camIndex=" + camIndex + ",frameType=" + frameType + ",outWidht=" + outWidth + ",outHeight=" + outHeight + ",size=" + outBufferUsed);
                            if (status && outWidth > 0 && outHeight > 0)
                            {
                                returnCode = (short)SDKConstDefine.sdkRes_noError;
                                imageObject = new byte[outBufferUsed];
                                Array.Copy(m_imageBuffer, (byte[])imageObject, outBufferUsed);
                                imgSize = outBufferUsed;
                                width = (short)outWidth;
                                height = (short)outHeight;
                                imgDateTimeString = timestamp.ToString("dd/MM/yyyy HH:mm:ss");
                            }
                        }
                        break;
                    // MPClient has no snapshot mode: it decodes into the fixed-size buffer in one
                    // pass.
                    case Type.MPClient:
                        bool status_01 = false;
                        int frameType_01 = 0;
                        int outWidth_01 = 0;
                        int outHeight_01 = 0;
                        DateTime timestamp_01 = DateTime.Now;
                        returnCode = (short)SDKConstDefine.sdkRes_generalError;
                        int outBufferUsed_01 = 0;
                        if (m_imageBuffer == null)
                        {
                            m_imageBuffer = new byte[imageBufferSize];
                        }
                        m_mpClientManager.GetDecodedFrame(
                        (int)camIndex, ref status_01, ref frameType_01,
                        ref outWidth_01, ref outHeight_01, ref timestamp_01, m_imageBuffer, m_imageBuffer.Length, ref outBufferUsed_01);
                        AsyncLogWriter.logMessage(this, "camIndex=" + camIndex + ",frameType=" + frameType_01 + ",outWidht=" + outWidth_01 + ",outHeight=" + outHeight_01 + ",size=" + outBufferUsed_01);
                        if (status_01 && outWidth_01 > 0 && outHeight_01 > 0)
                        {
                            returnCode = (short)SDKConstDefine.sdkRes_noError;
                            imageObject = new byte[outBufferUsed_01];
                            Array.Copy(m_imageBuffer, (byte[])imageObject, outBufferUsed_01);
                            imgSize = outBufferUsed_01;
                            width = (short)outWidth_01;
                            height = (short)outHeight_01;
                            imgDateTimeString = timestamp_01.ToString("dd/MM/yyyy HH:mm:ss");
                        }
                        break;
                }
                // The buffer is released after each completed switch, so large frames are not held
                // between calls; the next call allocates a new one.
                m_imageBuffer = null;
                GC.Collect();

                return imageObject;
            }
            catch
            {
                // Exceptions are swallowed. The caller gets whatever imageObject held, the ref
                // outputs may be partly updated, and m_imageBuffer is not cleared on this path.
                return imageObject;
            }
        }

        /// <summary>
        /// Passes the same site and user IDs to whichever control matches m_sdkType; other types
        /// ignore the call.
        /// </summary>
        public void SetVideoServerSiteID(string siteID, string userID)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_set_dial_video_server_info(siteID, userID);
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_set_dial_video_server_info(siteID, userID);
                    break;
            }
        }

        /// <summary>
        /// Selects a recorded section by index in the TVT manager; outside TVT playback the index
        /// is ignored.
        /// </summary>
        public void SetTvtPlaybackLogSession(int sessionIdx)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        m_playbackTvtManager.SetSelectedSection(sessionIdx);
                    }
                    break;
            }
        }

        /// <summary>
        /// Divides cameras by camInstalled into windows to show and windows to hide, then lays out
        /// the shown ones from origin 0,0 at the given width and height. Window numbers are 1-based
        /// and space-separated: {true, false, true} gives "1 3 " to create and "2 " to hide.
        /// </summary>
        public void SetScreenMode(bool[] camInstalled, bool[] camActive, GarraRexStandardScreenMode mode, int width, int height)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    string createWindowsList = "";
                    string hideWindowsList = "";
                    for (int i = 0; i < camInstalled.Length; i++)
                    {
                        if (camInstalled[i])
                        {
                            createWindowsList = createWindowsList + (i + 1).ToString() + " ";
                        }
                        else
                        {
                            hideWindowsList = hideWindowsList + (i + 1).ToString() + " ";
                        }
                    }
                    // Mode value n is sent as n + 1. The arrangement is applied first, then the
                    // listed windows are shown and the rest hidden.
                    GarraRexVMSPlaybackSDK().TS_auto_arrange_s(createWindowsList, (short)((short)mode + 1), 0, 0, (short)width, (short)height);
                    GarraRexVMSPlaybackSDK().TS_show_window_s(createWindowsList);
                    GarraRexVMSPlaybackSDK().TS_hide_window_s(hideWindowsList);
                    break;
            }
        }

        /// <summary>
        /// Set screen mode by autoarrange
        /// </summary>
        /// <param name="mode"></param>
        public void SetScreenModeAutoArrange(string createWindowsList, int mode, int x, int y, int width, int height)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // Mode is shifted by one as in SetScreenMode. x, y, width and height are
                    // narrowed to short, so values above 32767 wrap.
                    GarraRexVMSPlaybackSDK().TS_auto_arrange_s(createWindowsList, (short)((short)mode + 1), (short)x, (short)y, (short)width, (short)height);
                    break;
            }
        }

        public void SetScreenModeWindowsShow(string createWindowsList)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // The list string is passed unchanged; SetScreenMode builds lists of this kind
                    // as space-separated 1-based window numbers.
                    GarraRexVMSPlaybackSDK().TS_show_window_s(createWindowsList);
                    break;
            }
        }

        public void SetScreenModeWindowsHide(string createWindowsList)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // Hides the listed windows, using the same list format as the show call.
                    GarraRexVMSPlaybackSDK().TS_hide_window_s(createWindowsList);
                    break;
            }
        }

        public void SetScreenModeWindowsActive(int camID, int state)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // camID is passed without adjustment, so callers supply the SDK's window
                    // number themselves; state is narrowed to short.
                    GarraRexVMSPlaybackSDK().TS_set_window_state((short)camID, (short)state);
                    break;
            }
        }

        /// <summary>
        /// camMask is a 16-bit mask handed to the TVT manager; without TVT mode and a manager it is
        /// ignored, whatever m_sdkType is.
        /// </summary>
        public void SetSelectedPlaybackCamForTvt(ushort camMask)
        {
            if (m_isPlaybackTvt && m_playbackTvtManager != null)
            {
                m_playbackTvtManager.SetSelectedCamMask(camMask);
            }
        }

        /// <summary>
        /// Clear event
        /// </summary>
        public void ClearEvent()
        {
            try
            {
                // Only the VMS type clears events; any exception from the control is logged rather
                // than thrown.
                switch (m_sdkType)
                {
                    case Type.GarraRexVMS:
                        GarraRexVMSSDK().TS_clear_event();
                        break;
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Request camera names
        /// </summary>
        public void RequestCamName()
        {
            try
            {
                switch (m_sdkType)
                {
                    case Type.GarraRexVMSPlayback:
                        // Controls that support 50-character camera names get the long-name
                        // request, and all others get the standard one.
                        if (GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.System.SupportCameraName50Chars)))
                        {
                            GarraRexVMSPlaybackSDK().TS_request_cam_name_long();
                        }
                        else
                        {
                            GarraRexVMSPlaybackSDK().TS_request_cam_name();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Get camera name list
        /// </summary>
        /// <returns></returns>
        public String[] GetCamName()
        {
            // The list always has MAX_NUM_OF_CAMERA slots; for SDK types other than VMSPlayback
            // every slot stays null.
            String[] camNameList = new String[Global.MAX_NUM_OF_CAMERA];
            short max_num_cam;
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // max_num_cam comes from GetMaxNumOfCam, which asks either the TVT manager or
                    // the SDK control.
                    max_num_cam = GetMaxNumOfCam();
                    if (m_isPlaybackTvt && m_playbackTvtManager != null)
                    {
                        for (int i = 0; i < camNameList.Length; i++)
                        {
                            if (i < max_num_cam)
                            {
                                // Cameras without a right in m_garraRexAccountRight.camMask get
                                // "(X)" instead of a name, so camMask needs at least max_num_cam
                                // entries.
                                if (m_garraRexAccountRight.camMask[i])
                                {
                                    // The TVT manager takes 0-based camera numbers.
                                    camNameList[i] = m_playbackTvtManager.GetCamName(i);
                                }
                                else
                                {
                                    camNameList[i] = "(X)";
                                }
                            }
                            else
                            {
                                // Slots past the device's camera count get a translated
                                // placeholder. With max_num_cam of 4, slot 4 reads "Cam 5" in the
                                // current language.
                                camNameList[i] = LangTranslationLib.LangTranslator.Translate("Cam") + " " + (i + 1).ToString(); ;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < camNameList.Length; i++)
                        {
                            if (i < max_num_cam)
                            {
                                if (m_garraRexAccountRight.camMask[i])
                                {
                                    // The SDK takes 1-based camera numbers, so slot i asks for
                                    // camera i + 1 and the name is written into the array through
                                    // ref.
                                    GarraRexVMSPlaybackSDK().TS_get_cam_name((short)(i + 1), ref camNameList[i]);
                                }
                                else
                                {
                                    camNameList[i] = "(X)";
                                }
                            }
                            else
                            {
                                camNameList[i] = LangTranslationLib.LangTranslator.Translate("Cam") + " " + (i + 1).ToString(); ;
                            }
                        }
                    }
                    break;

            }

            // The result is also cached in m_camNameList, replacing any earlier list.
            m_camNameList = camNameList;
            return camNameList;
        }

        /// <summary>
        /// Get video settings (of VMSPLayback.exe)
        /// </summary>
        /// <param name="videoSettingsType"></param>
        /// <param name="camIndex"></param>
        /// <returns>VideoSettings</returns>
        public VideoSettings GetVideoSettings(VideoSettings.VideoSettingsTypes videoSettingsType, ushort camIndex)
        {
            // The control's camera numbers are 1-based, so the index is raised for the queries and
            // lowered again before it goes into the VideoSettings object.
            camIndex += 1;
            ushort option = 0;
            ushort step = 0;
            ushort curSeq = 0;
            ushort endSeq = 0;
            ushort videoSettingsValue = 0;

            ushort nDayMode = 0;
            if (videoSettingsType == VideoSettings.VideoSettingsTypes.AutoIrisSensitivity)
            {
                // Every query in this chain goes to the VMS control, whatever m_sdkType is, and
                // each fills the same six outputs.
                GarraRexVMSSDK().TS_get_video_auto_iris_sensitivity_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.DayNightMode)
            {
                GarraRexVMSSDK().TS_get_daynight_control_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Exposure)
            {
                GarraRexVMSSDK().TS_get_video_exposure_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.FlickerLessControl)
            {
                GarraRexVMSSDK().TS_get_flickerless_control_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.IrisControl)
            {
                GarraRexVMSSDK().TS_get_iris_control_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Mirroring)
            {
                GarraRexVMSSDK().TS_get_mirror_control_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.SensUpFeature)
            {
                GarraRexVMSSDK().TS_get_video_sense_up_feature_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Sharpness)
            {
                GarraRexVMSSDK().TS_get_video_sharpness_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.WhiteBalance)
            {
                GarraRexVMSSDK().TS_get_white_balance_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Brightness)
            {
                GarraRexVMSSDK().TS_get_video_brightness_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Contrast)
            {
                GarraRexVMSSDK().TS_get_video_contrast_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Saturation)
            {
                GarraRexVMSSDK().TS_get_video_saturation_ex(camIndex, ref nDayMode, ref option, ref step, ref curSeq, ref endSeq, ref videoSettingsValue);
            }
            camIndex -= 1;
            // A zero value is reported as 1. A settings type matched by no branch leaves all
            // outputs at 0 and so yields value 1.
            if (videoSettingsValue == 0)
            {
                videoSettingsValue = 1;
            }
            // Only an nDayMode of exactly 1 sets the final flag; any other number clears it.
            VideoSettings videoSettings = new VideoSettings(videoSettingsType, camIndex, option, step, curSeq, endSeq, videoSettingsValue, (nDayMode == 1 ? true : false));
            // In test mode the control's answer is discarded and replaced by the test manager's
            // settings for the configured test case.
            if (m_isTestVideoSettings)
            {
                VideoSettingTestManager testManager = new VideoSettingTestManager(m_videoSettingTestCase, camIndex);
                videoSettings = testManager.GetVideoSettings(videoSettingsType);
            }
            return videoSettings;
        }

        /// <summary>
        /// Reads the digital PTZ support flag and a comma-separated list of zoom ratios for camera
        /// camIndex + 1, and returns whether the flag is nonzero.
        /// </summary>
        public bool GetIsSupportGXDigitalPTZ(int camIndex, ref byte[] zoomRatio)
        {
            ushort pOutValue = 0;
            string value = string.Empty;
            GarraRexVMSSDK().TS_get_digital_ptz_control_ex((ushort)(camIndex + 1), ref pOutValue, ref value);
            string[] valueArray = value.Split(new char[] { ',' });
            // Ratios are copied only if the caller's array can hold them all; otherwise zoomRatio
            // is left untouched. Entries that do not parse as a byte become 3, so "2,4,x" gives 2,
            // 4, 3. An empty string splits into one empty entry, so the first slot becomes 3.
            if (zoomRatio.Length >= valueArray.Length)
            {
                for (int i = 0; i < valueArray.Length; i++)
                {
                    if (!byte.TryParse(valueArray[i], out zoomRatio[i]))
                    {
                        zoomRatio[i] = 3;
                    }
                }
            }
            // Support depends only on the nonzero flag, not on whether any ratio parsed.
            if (pOutValue != 0)
            {
                return true;
            }
            return false;
        }

        

        /// <summary>
        /// Only the sender is passed on; the EventArgs are dropped.
        /// </summary>
        private void SDKContainer_TS_on_external_cam_properties_received(object sender, EventArgs e)
        {
            // Forwards the SDK's external camera properties event to the m_onRequestExternalCamPropertiesReceivedEvent handler, if one is
            // attached.
            if (m_onRequestExternalCamPropertiesReceivedEvent != null)
            {
                m_onRequestExternalCamPropertiesReceivedEvent(sender);
            }
        }
        #endregion
    }
}
