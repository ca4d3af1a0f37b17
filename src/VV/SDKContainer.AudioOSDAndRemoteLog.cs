/*
 * Adds audio, on-screen-text, footage-extraction, remote-log and recording-info operations to
 * SDKContainer, and each public method branches on m_sdkType to pick a backend: the live
 * GarraRexVMS SDK, the playback SDK (or m_playbackTvtManager when m_isPlaybackTvt is set), the TVT
 * pack list with its static shared audio player, the ONVIF manager or the MP client manager. Types
 * a method does not handle fall through to a fixed return value or do nothing. State shared across
 * calls lives in fields: the m_currentAudioSetting cache, the last OSD text colour and enabled
 * flag, and the last cursor, which let some setters skip repeated work. Volume and channel set on
 * a TVT pack are kept on that pack, so they are still there when SetAudioReceptionStart later
 * starts its audio.
 */
using System;
using System.Windows.Forms;
using CommonClass;

namespace VV
{
    public partial class SDKContainer
    {
        /// <summary>
        /// Drives the overlay text for the current backend. For GarraRexVMS and TvtSdk it sends
        /// colour codes through the live SDK and remembers the last state in fields, so a repeated
        /// identical enable call is skipped.
        /// </summary>
        public void SetDisplayText(bool enabled, SDKContainer.VideoDisplayTextColor color)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                case SDKContainer.Type.TvtSdk:
                    // Disabling always takes effect, even if already disabled. It clears slots 0
                    // and 1 of the TVT pack list too, but leaves the cached colour alone, so
                    // re-enabling with the same colour still counts as a change, because the
                    // enabled flag differs.
                    if (enabled == false)
                    {
                        m_lastVideoDisplayTextEnabled = enabled;
                        this.GarraRexVMSSDK().TS_set_osd_text((short)-1, (short)-1);
                        if (m_tvtSdkPackList != null)
                        {
                            m_tvtSdkPackList.setIsEnableText(this.m_lastVideoDisplayTextEnabled, 0, "");
                            m_tvtSdkPackList.setIsEnableText(this.m_lastVideoDisplayTextEnabled, 1, "");
                        }
                    }
                    else if (m_lastSelectedVideoDisplayTextColor != color || m_lastVideoDisplayTextEnabled != enabled)
                    {
                        m_lastSelectedVideoDisplayTextColor = color;
                        m_lastVideoDisplayTextEnabled = enabled;
                        switch (color)
                        {
                            // Black and White use the same two colour IDs in swapped positions.
                            // The other named colours pass -1 as the second argument.
                            case SDKContainer.VideoDisplayTextColor.Black:
                                this.GarraRexVMSSDK().TS_set_osd_text((short)CLR_ID.OSD_TEXT_COLOR, (short)CLR_ID.OSD_BG_COLOR);
                                break;
                            case SDKContainer.VideoDisplayTextColor.Red:
                                this.GarraRexVMSSDK().TS_set_osd_text((short)CLR_ID.OSD_TEXT_COLOR_R, (short)-1);
                                break;
                            case SDKContainer.VideoDisplayTextColor.Blue:
                                this.GarraRexVMSSDK().TS_set_osd_text((short)CLR_ID.OSD_TEXT_COLOR_B, (short)-1);
                                break;
                            case SDKContainer.VideoDisplayTextColor.White:
                                this.GarraRexVMSSDK().TS_set_osd_text((short)CLR_ID.OSD_BG_COLOR, (short)CLR_ID.OSD_TEXT_COLOR);
                                break;
                            case SDKContainer.VideoDisplayTextColor.Green:
                                this.GarraRexVMSSDK().TS_set_osd_text((short)CLR_ID.OSD_TEXT_COLOR_G, (short)-1);
                                break;
                            case SDKContainer.VideoDisplayTextColor.Yellow:
                                this.GarraRexVMSSDK().TS_set_osd_text((short)CLR_ID.OSD_TEXT_COLOR_Y, (short)-1);
                                break;
                            // Any other enum value sends -2 for both arguments.
                            default:
                                GarraRexVMSSDK().TS_set_osd_text((short)-2, (short)-2);
                                break;
                        }
                    }
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    // Playback only acts on TVT recordings. It caches the state and forwards it to
                    // the TVT playback manager, while non-TVT playback ignores the call.
                    if (m_isPlaybackTvt)
                    {
                        m_lastSelectedVideoDisplayTextColor = color;
                        m_lastVideoDisplayTextEnabled = enabled;
                        if (m_playbackTvtManager != null)
                        {
                            m_playbackTvtManager.SetDisplayText(enabled, color);
                        }
                    }
                    break;
                case SDKContainer.Type.GarraRexOnvif:
                    // The cast assumes this enum and
                    // OnvifOverlayDisplayManager.VideoDisplayTextColor share the same numeric
                    // values.
                    m_onvifInterfaceManagerEx.SetOSDDisplayProperties(enabled, (CommonClass.OnvifOverlayDisplayManager.VideoDisplayTextColor)color);
                    break;
                case SDKContainer.Type.MPClient:
                    m_mpClientManager.SetOSDDisplayProperties(enabled, (CommonClass.OnvifOverlayDisplayManager.VideoDisplayTextColor)color);
                    break;
            }
        }

        /// <summary>
        /// Starts an export of recorded footage. The date strings are passed through unchanged, so
        /// callers must already match the format the playback SDK expects.
        /// </summary>
        public short RequestFootageExtraction(string start_date_time, string end_date_time, uint max_size, short mode, string cam_list, string target_full_path, int frameInSecond)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMSPlayback:
                    {
                        short result = GarraRexVMSPlaybackSDK().TS_start_footage_extraction(mode, start_date_time, end_date_time, max_size, cam_list, target_full_path, frameInSecond);
                        // A negative code from the SDK means failure. It is logged and still
                        // returned so the caller can react.
                        if (result < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Error starting footage extraction, resultCode=" + result);
                        }
                        return result;
                    }
            }

            // Live and other non-playback types never call the SDK and report -1.
            return -1;
        }

        /// <summary>
        /// Same as RequestFootageExtraction but calls the resumable variant. The DateTime inputs
        /// are formatted here as "HH:mm:ss dd/MM/yyyy" with m_cultureInfo, the same pattern
        /// RequestRemoteLog uses for its filters.
        /// </summary>
        public short RequestFootageExtractionWithResume(DateTime startDateTime, DateTime endDateTime, uint max_size, short mode, string cam_list, string target_full_path, int frameInSecond)
        {
            string startDateTimeString = startDateTime.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo);
            string endDateTimeString = endDateTime.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo);
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMSPlayback:
                    {
                        short result = GarraRexVMSPlaybackSDK().TS_start_footage_extraction_with_resume(mode, startDateTimeString, endDateTimeString, max_size, cam_list, target_full_path, 0, frameInSecond);
                        if (result < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Error starting footage extraction, resultCode=" + result);
                        }
                        return result;
                    }
            }

            return -1;
        }

        /// <summary>
        /// Stops the playback SDK's running export and logs a negative result.
        /// </summary>
        public short StopFootageExtraction()
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMSPlayback:
                    {
                        short result = GarraRexVMSPlaybackSDK().TS_stop_footage_extraction();
                        if (result < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Error starting footage extraction, resultCode=" + result);
                        }
                        return result;
                    }
            }

            // Non-playback types report 0 here, whereas both start methods report -1 for the same
            // case.
            return 0;
        }

        /// <summary>
        /// Restores m_currentAudioSetting to defaults: reception on, PA off, audio channel 1 of 2,
        /// one PA channel, volume 50, unmuted.
        /// </summary>
        private void ResetAudioSetting()
        {
            m_currentAudioSetting.audioReceptionEnable = true;
            m_currentAudioSetting.paEnable = false;
            m_currentAudioSetting.currentAudioChannel = 1;
            m_currentAudioSetting.maxAudioChannel = 2;
            m_currentAudioSetting.maxPAChannel = 1;
            m_currentAudioSetting.mute = false;
            m_currentAudioSetting.currentAudioVol = 50;
            m_currentAudioSetting.isSupportMultiPA = false;
            m_currentAudioSetting.isPAUsingByOthers = false;
            m_currentAudioSetting.currentPAChannel = 1;
            // Each per-camera array is allocated only when still null. On later resets the same
            // arrays are overwritten in place, so every array keeps Global.MAX_NUM_OF_CAMERA
            // entries.
            if (m_currentAudioSetting.audioReceptionInstalled == null)
            {
                m_currentAudioSetting.audioReceptionInstalled = new bool[Global.MAX_NUM_OF_CAMERA];
            }
            if (m_currentAudioSetting.audioReceptionInternal == null)
            {
                m_currentAudioSetting.audioReceptionInternal = new bool[Global.MAX_NUM_OF_CAMERA];
            }
            if (m_currentAudioSetting.audioReceptionExternal == null)
            {
                m_currentAudioSetting.audioReceptionExternal = new bool[Global.MAX_NUM_OF_CAMERA];
            }
            if (m_currentAudioSetting.paInstalled == null)
            {
                m_currentAudioSetting.paInstalled = new bool[Global.MAX_NUM_OF_CAMERA];
            }
            if (m_currentAudioSetting.paInternal == null)
            {
                m_currentAudioSetting.paInternal = new bool[Global.MAX_NUM_OF_CAMERA];
            }
            if (m_currentAudioSetting.paExternal == null)
            {
                m_currentAudioSetting.paExternal = new bool[Global.MAX_NUM_OF_CAMERA];
            }
            if (m_currentAudioSetting.paQualityHigh == null)
            {
                m_currentAudioSetting.paQualityHigh = new bool[Global.MAX_NUM_OF_CAMERA];
            }
            // Every camera gets internal audio reception. Only camera 0 gets an installed,
            // internal PA, and no camera gets external devices or high PA quality.
            for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
            {
                m_currentAudioSetting.audioReceptionInstalled[i] = true;
                m_currentAudioSetting.audioReceptionInternal[i] = true;
                m_currentAudioSetting.audioReceptionExternal[i] = false;
                m_currentAudioSetting.paInstalled[i] = ((i == 0) ? true : false);
                m_currentAudioSetting.paInternal[i] = ((i == 0) ? true : false);
                m_currentAudioSetting.paExternal[i] = false;
                m_currentAudioSetting.paQualityHigh[i] = false;
            }
        }

        /// <summary>
        /// Refreshes the cached audio settings from the backend where it can, then returns the
        /// cache. Playback leaves the cached values untouched.
        /// </summary>
        public AudioSettings GetAudioSettings()
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    // Channel, channel count, mute and volume are read directly from the live
                    // SDK's properties.
                    m_currentAudioSetting.currentAudioChannel = this.GarraRexVMSSDK().nxa_channel;
                    m_currentAudioSetting.maxAudioChannel = this.GarraRexVMSSDK().nxa_max_channel;
                    m_currentAudioSetting.mute = this.GarraRexVMSSDK().nxa_mute;
                    m_currentAudioSetting.currentAudioVol = this.GarraRexVMSSDK().nxa_audio_vol;

                    // A channel count of -1 from the SDK is replaced by 2, the same default
                    // ResetAudioSetting uses.
                    if (m_currentAudioSetting.maxAudioChannel == -1)
                    {
                        m_currentAudioSetting.maxAudioChannel = 2;
                    }
                    break;
                case SDKContainer.Type.TvtSdk:
                    // TVT, ONVIF and MP client only set the current channel to 0, and every other
                    // cached field keeps its previous value.
                    m_currentAudioSetting.currentAudioChannel = 0;
                    break;
                case SDKContainer.Type.GarraRexOnvif:
                    m_currentAudioSetting.currentAudioChannel = 0;
                    break;
                case SDKContainer.Type.MPClient:
                    m_currentAudioSetting.currentAudioChannel = 0;
                    break;
            }
            
            return m_currentAudioSetting;            
        }

        /// <summary>
        /// Passes the PA channel to the live SDK; other types ignore it.
        /// </summary>
        public void SetPASettings(int channel)
        { 
            switch(m_sdkType)
            { 
                case SDKContainer.Type.GarraRexVMS:
                    this.GarraRexVMSSDK().TS_set_pa_setting((short)channel);
                    break;
            }
        }

        /// <summary>
        /// Reads the cached flag without asking any backend, so it reflects the last value stored
        /// in m_currentAudioSetting.
        /// </summary>
        public bool GetIsSupportMultiPA()
        {
            return this.m_currentAudioSetting.isSupportMultiPA;
        }

        /// <summary>
        /// Reports how many audio reception channels can be chosen. Only playback asks a backend;
        /// every other type gets Global.MAX_NUM_OF_AUDIO_CHANNEL.
        /// </summary>
        public int GetAudioReceptionChannelMaxNum()
        {
            switch (m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMSPlayback:
                    {
                        short result = 0;
                        if (m_isPlaybackTvt)
                        {
                            // TVT playback counts built-in audio sources on camera page 0 and
                            // cameras on any other page.
                            if (m_playbackTvtCamPage == 0)
                            {
                                result = m_playbackTvtManager.GetMaxNumOfBuildInAudio();
                            }
                            else
                            {
                                result = m_playbackTvtManager.GetMaxNumOfCam();
                            }
                        }
                        else
                        {
                            // result starts at 0 and is filled in by reference, so 0 is returned
                            // if the SDK leaves it unchanged.
                            GarraRexVMSPlaybackSDK().TS_get_audio_channel_num(ref result);
                        }
                        return (int)result;
                    }
            }
            return Global.MAX_NUM_OF_AUDIO_CHANNEL;
        }

        /// <summary>
        /// Returns the current reception level on a 0..100 scale. Backends reporting 0..10 are
        /// multiplied by 10, for example an ONVIF reading of 7 becomes 70.
        /// </summary>
        public int GetAudioReceptionLevel()
        {
            short retVal = 0;            
            try
            {
                // maxVal is the scale factor: 1 for the live and playback SDKs, 10 for TVT, ONVIF
                // and MP client.
                int maxVal = 1;
                switch (this.m_sdkType)
                {
                    case SDKContainer.Type.GarraRexVMS:
                        retVal = this.GarraRexVMSSDK().nxa_audio_lv;
                        break;
                    case SDKContainer.Type.GarraRexVMSPlayback:
                        GarraRexVMSPlaybackSDK().TS_get_audio_level(ref retVal);
                        break;

                    case SDKContainer.Type.TvtSdk:
                        maxVal = 10;
                        string url = this.m_tvtSdkPackList.mUrl;
                        TvtSdkPackList.mAudioPlayer.GetAudioLevel(ref retVal);
                        break;

                    case SDKContainer.Type.GarraRexOnvif:
                        maxVal = 10;
                        retVal = this.m_onvifInterfaceManagerEx.GetAudioVolumn();
                        break;
                    case SDKContainer.Type.MPClient:
                        maxVal = 10;
                        retVal = this.m_mpClientManager.GetAudioVolumn();
                        break;
                }
                // A raw reading of exactly 1 is treated as silence for every backend, before
                // scaling, so a TVT reading of 1 gives 0 rather than 10.
                if ( retVal == 1 )
                {
                    retVal = 0;
                }
                // Results are clamped after scaling: a live reading of 150 returns 100 and -3
                // returns 0.
                retVal = (short)(retVal * maxVal);

                if (retVal < 0) retVal = 0;
                else if (retVal > 100) retVal = 100;
            }
            catch
            {

            }
            // Any exception is swallowed, and the value read so far is returned (0 if nothing was
            // read yet), possibly before clamping.
            return retVal;
        }

        /// <summary>
        /// Only the live SDK reports a PA level; every other type returns 1.
        /// </summary>
        public int GetPALevel()
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    return this.GarraRexVMSSDK().nxa_pa_lv;                    
            }
            return 1;
        }

        /// <summary>
        /// Turns public-address audio on or off. On the live SDK, reception and PA are tracked as
        /// mutually exclusive in the cache, and the channel is chosen before PA is switched.
        /// </summary>
        public bool SetPAStart(bool start, short pa_channel)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    m_currentAudioSetting.audioReceptionEnable = !start;
                    m_currentAudioSetting.paEnable = start;
                    m_currentAudioSetting.currentPAChannel = pa_channel;
                    this.GarraRexVMSSDK().TS_select_pa_channel(pa_channel);
                    // The assignment expression yields start itself, so the result mirrors the
                    // request rather than any SDK status.
                    bool value = this.GarraRexVMSSDK().nxa_pa = start;
                    return value;
                case SDKContainer.Type.TvtSdk:
                    {
                        string url = this.m_tvtSdkPackList.mUrl;
                        TvtSdkPackList.TvtPack mTvtPack = GetTvtPack(m_tvtSdkPackList);
                        // For TVT the PA call goes to the pack's own SDK instance, and the method
                        // then falls through to return false whatever happened.
                        if (start)
                        {
                            mTvtPack.mTvtSdk.StartPA();
                        }
                        else
                        {
                            mTvtPack.mTvtSdk.StopPA();
                        }
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Plays a WAV file over PA on the selected channel of the live SDK. The cache is switched
        /// to PA mode first, and a non-negative SDK result counts as success.
        /// </summary>
        public bool SetPAWavStart(string filePath, short pa_channel)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    m_currentAudioSetting.audioReceptionEnable = false;
                    m_currentAudioSetting.paEnable = true;
                    m_currentAudioSetting.currentPAChannel = pa_channel;
                    this.GarraRexVMSSDK().TS_select_pa_channel(pa_channel);
                    bool value = this.GarraRexVMSSDK().nxa_start_pa_wav_file(filePath) < 0 ? false : true;
                    return value;                    
            }
            return false;
        }

        /// <summary>
        /// Stops WAV playback on the live SDK and maps a non-negative SDK result to true. Other
        /// types return false.
        /// </summary>
        public bool SetPAWavStop()
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    m_currentAudioSetting.audioReceptionEnable = false;
                    m_currentAudioSetting.paEnable = true;
                    bool value = this.GarraRexVMSSDK().nxa_stop_pa_wav_file() < 0 ? false : true;
                    return value;                    
            }
            return false;

        }

        /// <summary>
        /// Forwards the debug mask to the live SDK only.
        /// </summary>
        public void SetDebugMode(uint modeMask)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    this.GarraRexVMSSDK().TS_set_enable_debug_mode(modeMask);                    
                    break;
            }
        }

        /// <summary>
        /// Frame count from the live SDK; other types report 0.
        /// </summary>
        public uint GetFrameCount()
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    return this.GarraRexVMSSDK().TS_get_frame_count();
            }
            return 0;
        }

        /// <summary>
        /// Starts or stops listening to audio from the backend. The return value means different
        /// things per type: the live SDK echoes start, non-TVT playback reports the SDK result, and
        /// TVT, ONVIF and MP client always return true.
        /// </summary>
        public bool SetAudioReceptionStart(bool start)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    // Reception is marked enabled and PA disabled even when start is false.
                    m_currentAudioSetting.audioReceptionEnable = true;
                    m_currentAudioSetting.paEnable = false;
                    bool value = this.GarraRexVMSSDK().nxa_audio = start;
                    return value;                    
                case SDKContainer.Type.GarraRexVMSPlayback:
                    // TVT playback hands the request to its manager and then reaches the final
                    // return false.
                    if (m_isPlaybackTvt)
                    {
                        m_playbackTvtManager.StartStopAudio(start);
                    }
                    else
                    {
                        if (start)
                        {
                            // The playback SDK's start and stop calls count as successful only for
                            // a result above zero; 0 and negatives both give false.
                            if (GarraRexVMSPlaybackSDK().TS_start_audio() <= 0)
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (GarraRexVMSPlaybackSDK().TS_stop_audio() <= 0)
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    break;
                case SDKContainer.Type.TvtSdk:
                    {
                        string url = this.m_tvtSdkPackList.mUrl;


                        TvtSdkPackList.TvtPack mTvtPack = GetTvtPack(m_tvtSdkPackList);
                        if (start)
                        {
                            // All TVT sites share one static audio player, so starting here makes
                            // this container's URL the current selection and takes the player over
                            // from any other site.
                            if (mTvtPack != null)
                            {
                                // A negative audio ID means none was chosen yet, so the first
                                // source (0) is used.
                                if (mTvtPack.mCurrentAudioId < 0)
                                {
                                    mTvtPack.mCurrentAudioId = 0;
                                }
                                TvtSdkPackList.mCurrentSelectedTVTSiteUrl = this.m_tvtSdkPackList.mUrl;
                                TvtSdkPackList.mAudioPlayer.StartAudio();
                                // A negative volume means none was set yet. It defaults to 50 and
                                // is pushed to the player after it starts; a stored volume is left
                                // as is.
                                if (mTvtPack.mCurrentAudioVol < 0)
                                {
                                    mTvtPack.mCurrentAudioVol = 50;
                                    TvtSdkPackList.mAudioPlayer.SetVolumn((short)mTvtPack.mCurrentAudioVol);
                                }
                            }
                        }
                        else
                        {
                            // Stop only affects the shared player when this container's site is
                            // the one currently selected, so closing another site's view does not
                            // silence the active one.
                            if (this.m_tvtSdkPackList.mUrl.Equals(TvtSdkPackList.mCurrentSelectedTVTSiteUrl))
                            {
                                TvtSdkPackList.mAudioPlayer.StopAudio();
                            }
                        }
                        return true;
                    }
                case SDKContainer.Type.GarraRexOnvif:
                    try
                    {
                        // ONVIF and MP client failures are logged rather than thrown, and the
                        // method still reports true.
                        this.m_onvifInterfaceManagerEx.StartStopAudio(start);
                    }
                    catch (Exception ex)
                    {
                        MelveTix.AsyncLogWriter.logCatch(this, ex);
                    }
                    return true;
                case SDKContainer.Type.MPClient:
                    try
                    {
                        this.m_mpClientManager.StartStopAudio(start);
                    }
                    catch (Exception ex)
                    {
                        MelveTix.AsyncLogWriter.logCatch(this, ex);
                    }
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Selects which source audio is received from. The index is 1-based for TVT and is passed
        /// unchanged to the live and playback SDKs.
        /// </summary>
        public void SetAudioReceptionChannel(short channelIndex)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    this.GarraRexVMSSDK().nxa_channel = (short)channelIndex;
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt)
                    {
                        this.m_playbackTvtManager.setAudioChannel(channelIndex);
                    }
                    else
                    {
                        this.GarraRexVMSPlaybackSDK().TS_select_audio_channel(channelIndex);
                    }
                    break;
                case SDKContainer.Type.TvtSdk:
                    {
                        string url = this.m_tvtSdkPackList.mUrl;
                        TvtSdkPackList.TvtPack mTvtPack = GetTvtPack(m_tvtSdkPackList);
                        // TVT stores a 0-based ID, so channel 1 becomes audio ID 0. It is stored
                        // only and takes effect through the pack's state, for example when
                        // SetAudioReceptionStart next runs.
                        mTvtPack.mCurrentAudioId = channelIndex - 1;
                        break;
                    }
                // ONVIF ignores channel selection, and MP client has no case, so it ignores it as
                // well.
                case SDKContainer.Type.GarraRexOnvif:
                    break;
            }
        }

        /// <summary>
        /// Mutes or unmutes received audio. The playback SDK and the TVT player take 1 for muted
        /// and 0 for unmuted.
        /// </summary>
        public void SetAudioReceptionMuted(bool isMuted)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    this.GarraRexVMSSDK().nxa_mute = isMuted;
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt)
                    {
                        m_playbackTvtManager.setAudioMute(isMuted);
                    }
                    else
                    {
                        this.GarraRexVMSPlaybackSDK().TS_mute_audio((short)(isMuted ? 1 : 0));
                    }
                    break;
                case SDKContainer.Type.TvtSdk:
                    {
                        string url = this.m_tvtSdkPackList.mUrl;
                        // The mute goes to the player shared by all TVT sites, so it affects
                        // whichever site is currently playing.
                        TvtSdkPackList.mAudioPlayer.Mute((short)(isMuted ? 1 : 0));
                        break;
                    }
                case SDKContainer.Type.GarraRexOnvif:
                    this.m_onvifInterfaceManagerEx.SetAudioMute(isMuted);
                    break;
                case SDKContainer.Type.MPClient:
                    this.m_mpClientManager.SetAudioMute(isMuted);
                    break;
            }
        }

        /// <summary>
        /// Sets reception volume on the backend. The value is passed through unchanged, with no
        /// range check here.
        /// </summary>
        public void SetAudioReceptionVol(short value)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    this.GarraRexVMSSDK().nxa_audio_vol = value;
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt)
                    {
                        m_playbackTvtManager.setAudioVol(value);
                    }
                    else
                    {
                        this.GarraRexVMSPlaybackSDK().TS_set_audio_volume(value);
                    }
                    break;
                case SDKContainer.Type.TvtSdk:
                    {
                        string url = this.m_tvtSdkPackList.mUrl;
                        TvtSdkPackList.TvtPack mTvtPack = GetTvtPack(m_tvtSdkPackList);
                        // The volume is kept on the TVT pack as well as sent to the shared player,
                        // so a later start sees a non-negative value and does not reset it to 50.
                        mTvtPack.mCurrentAudioVol = value;
                        TvtSdkPackList.mAudioPlayer.SetVolumn(value);
                        break;
                    }
                case SDKContainer.Type.GarraRexOnvif:
                    this.m_onvifInterfaceManagerEx.SetAudioVol(value);
                    break;
                case SDKContainer.Type.MPClient:
                    this.m_mpClientManager.SetAudioVol(value);
                    break;
            }
        }

        /// <summary>
        /// Relays the SDK's WAV-finished notification with m_sdkIndex, so listeners can tell which
        /// container finished. Nothing is raised when there are no subscribers.
        /// </summary>
        private void SDKContainer_TS_on_pa_wav_finished(object sender, EventArgs e)
        {
            if (m_onPAWavFinishedEvent != null)
            {
                m_onPAWavFinishedEvent(this, m_sdkIndex);
            }
        }

        public void SetOSDTransparancyValue(int value)
        {
            // Maps the slider value inversely onto 0..255 with integer division: value 0 gives
            // 255, value 10 gives 0, and value 5
            // gives about 127. Values outside 0..10 are not clamped, so they produce numbers
            // outside 0..255.
            string strValue = Convert.ToString((10 - value) * 255 / 10);
            // Only the live and playback SDKs accept this variable; other types ignore it.
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    this.GarraRexVMSSDK().TS_set_var("OsdTransparency", strValue);
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    this.GarraRexVMSPlaybackSDK().TS_set_var("OsdTransparency", strValue);
                    break;
            }
        }

        /// <summary>
        /// A value of 1 sends "80" and any other value sends "0", so this acts as an on/off switch
        /// for background transparency.
        /// </summary>
        public void SetOSDBgTransparancyValue(int value)
        {
            string strValue = value == 1 ? "80" : "0";
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    this.GarraRexVMSSDK().TS_set_var("OsdBgTransparency", strValue);
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    this.GarraRexVMSPlaybackSDK().TS_set_var("OsdBgTransparency", strValue);
                    break;
            }
        }

        public void SetOSDShowOnSnapshotValue(int value)
        {

        }

        /// <summary>
        /// Sends the cursor handle to the SDK as a decimal string. The last cursor is cached so the
        /// same cursor is not sent again on every call.
        /// </summary>
        public void SetCursor(Cursor cursor)
        {
            if (m_lastCursor != cursor)
            {
                m_lastCursor = cursor;
                switch (this.m_sdkType)
                {
                    // All live types, including TvtSdk, Onvif and MPClient, route the cursor
                    // through GarraRexVMSSDK.
                    case SDKContainer.Type.GarraRexVMS:
                    case SDKContainer.Type.TvtSdk:
                    case SDKContainer.Type.GarraRexOnvif:
                    case SDKContainer.Type.MPClient:
                        {
                            GarraRexVMSSDK().TS_set_var("Cursor", cursor.Handle.ToString());
                            break;
                        }
                    case SDKContainer.Type.GarraRexVMSPlayback:
                        {
                            GarraRexVMSPlaybackSDK().TS_set_var("Cursor", cursor.Handle.ToString());
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Maps a colour index 0..5 to an RGB triplet string for the SDK's OsdColor variable. Any
        /// other index sends nothing and leaves the current colour.
        /// </summary>
        public void SetOSDColor(int id)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    if (id == 0) this.GarraRexVMSSDK().TS_set_var("OsdColor", "30 30 30");                                // Black
                    else if (id == 1) this.GarraRexVMSSDK().TS_set_var("OsdColor", "220 220 220"); // White
                    else if (id == 2) this.GarraRexVMSSDK().TS_set_var("OsdColor", "255 0 0 "); // Red
                    else if (id == 3) this.GarraRexVMSSDK().TS_set_var("OsdColor", "0 255 0"); // Green
                    else if (id == 4) this.GarraRexVMSSDK().TS_set_var("OsdColor", "0 0 255"); // Blue
                    else if (id == 5) this.GarraRexVMSSDK().TS_set_var("OsdColor", "250 255 0"); // Yellow
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    if (id == 0) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdColor", "30 30 30");                                // Black
                    else if (id == 1) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdColor", "220 220 220"); // White
                    else if (id == 2) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdColor", "255 0 0 "); // Red
                    else if (id == 3) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdColor", "0 255 0"); // Green
                    else if (id == 4) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdColor", "0 0 255"); // Blue
                    else if (id == 5) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdColor", "250 255 0"); // Yellow
                    break;
            }
        }

        /// <summary>
        /// Passes the flag as the strings "true" or "false", which is the form TS_set_var takes.
        /// </summary>
        public void SetOSDEnable(bool enable)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    this.GarraRexVMSSDK().TS_set_var("OsdEnable", enable ? "true" : "false");
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    this.GarraRexVMSPlaybackSDK().TS_set_var("OsdEnable", enable ? "true" : "false");
                    break;
            }
        }

        /// <summary>
        /// Index 0, 1 and 2 select font heights 14, 18 and 22. Other indices leave the height
        /// unchanged.
        /// </summary>
        public void SetOSDFontSize(int id)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    switch (id)
                    {
                        case 0:
                            // 14
                            this.GarraRexVMSSDK().TS_set_var("OsdFontH", "14");
                            break;
                        case 1:
                            //18
                            this.GarraRexVMSSDK().TS_set_var("OsdFontH", "18");
                            break;
                        case 2:
                            //22
                            this.GarraRexVMSSDK().TS_set_var("OsdFontH", "22");
                            break;
                    }
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    switch (id)
                    {
                        case 0:
                            // 14
                            this.GarraRexVMSPlaybackSDK().TS_set_var("OsdFontH", "14");
                            break;
                        case 1:
                            //18
                            this.GarraRexVMSPlaybackSDK().TS_set_var("OsdFontH", "18");
                            break;
                        case 2:
                            //22
                            this.GarraRexVMSPlaybackSDK().TS_set_var("OsdFontH", "22");
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Region 0..4 maps to whole, left, right, top and bottom. Other values send nothing, and
        /// the SDK's result code is kept but not acted on.
        /// </summary>
        public void SetOSDTextRegion(int region)
        {
            int resultCode = -1;
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    switch (region)
                    {
                        case 0:
                            resultCode = this.GarraRexVMSSDK().TS_set_var("OsdRegion", "whole");
                            break;
                        case 1:
                            resultCode = this.GarraRexVMSSDK().TS_set_var("OsdRegion", "left");
                            break;
                        case 2:
                            resultCode = this.GarraRexVMSSDK().TS_set_var("OsdRegion", "right");
                            break;
                        case 3:
                            resultCode = this.GarraRexVMSSDK().TS_set_var("OsdRegion", "top");
                            break;
                        case 4:
                            resultCode = this.GarraRexVMSSDK().TS_set_var("OsdRegion", "bottom");
                            break;
                    }
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    switch (region)
                    {
                        case 0:
                            resultCode = this.GarraRexVMSPlaybackSDK().TS_set_var("OsdRegion", "whole");
                            break;
                        case 1:
                            resultCode = this.GarraRexVMSPlaybackSDK().TS_set_var("OsdRegion", "left");
                            break;
                        case 2:
                            resultCode = this.GarraRexVMSPlaybackSDK().TS_set_var("OsdRegion", "right");
                            break;
                        case 3:
                            resultCode = this.GarraRexVMSPlaybackSDK().TS_set_var("OsdRegion", "top");
                            break;
                        case 4:
                            resultCode = this.GarraRexVMSPlaybackSDK().TS_set_var("OsdRegion", "bottom");
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Converts a timeout index to milliseconds: 0..4 give 10 to 50 seconds in 10-second steps,
        /// and -1 is passed through as -1.
        /// </summary>
        public void SetOSDMessageTimeOut(int timeOut)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    if (timeOut == 0) this.GarraRexVMSSDK().TS_set_var("OsdClearTime", "10000");
                    else if (timeOut == 1) this.GarraRexVMSSDK().TS_set_var("OsdClearTime", "20000");
                    else if (timeOut == 2) this.GarraRexVMSSDK().TS_set_var("OsdClearTime", "30000");
                    else if (timeOut == 3) this.GarraRexVMSSDK().TS_set_var("OsdClearTime", "40000");
                    else if (timeOut == 4) this.GarraRexVMSSDK().TS_set_var("OsdClearTime", "50000");
                    else if (timeOut == -1) this.GarraRexVMSSDK().TS_set_var("OsdClearTime", "-1");
                    else this.GarraRexVMSSDK().TS_set_var("OsdClearTime", Convert.ToString((timeOut - 4) * 60000));     // min
                    break;
                case SDKContainer.Type.GarraRexVMSPlayback:
                    if (timeOut == 0) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdClearTime", "10000");
                    else if (timeOut == 1) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdClearTime", "20000");
                    else if (timeOut == 2) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdClearTime", "30000");
                    else if (timeOut == 3) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdClearTime", "40000");
                    else if (timeOut == 4) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdClearTime", "50000");
                    else if (timeOut == -1) this.GarraRexVMSPlaybackSDK().TS_set_var("OsdClearTime", "-1");
                    else this.GarraRexVMSPlaybackSDK().TS_set_var("OsdClearTime", Convert.ToString((timeOut - 4) * 60000));     // min
                    break;
            }
        }

        /// <summary>
        /// Requests one page of a remote trace log, written to filePath. Only the live SDK applies
        /// the date, bitmask and text filters.
        /// </summary>
        public void RequestRemoteLog(TraceLogType traceLogType, short pageNum, string filePath, DateTime filterStartDT, DateTime filterEndDT, int filterBitmask, string filterText, int maxRecordPerPage)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    {
                        MelveTix.AsyncLogWriter.logMessage(this, "RequestRemoteLog, traceLogType=" + traceLogType + ",pageNum=" + pageNum);
                        Console.WriteLine("RequestRemoteLog, traceLogType=" + traceLogType + ",pageNum=" + pageNum);
                        GarraRexVMSSDK().TS_request_trace_log((short)traceLogType, pageNum, filePath,
                            (filterStartDT != DateTime.MinValue ? filterStartDT.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo) : ""),
                            (filterEndDT != DateTime.MinValue ? filterEndDT.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo) : ""),
                            (uint)filterBitmask,
                            filterText, maxRecordPerPage);
                        break;
                    }
                case SDKContainer.Type.TvtSdk:
                    // TVT receives only the log type, page and path, so the filter arguments have
                    // no effect there.
                    tvtRequestLogInfo((short)traceLogType, pageNum, filePath);
                    break;
            }
        }

        /// <summary>
        /// Requests a log page from a TVT N9000 device, and only for TvtSdk.
        /// </summary>
        public void RequestRemoteLogForTVTN9000(FormRemoteTVTN9000Log.N9000LogTypes logType, short pageNum, string filePath, DateTime startDateTime, DateTime endDateTime)
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.TvtSdk:
                    // The enum is shifted up by one before being passed, so an enum value of 0 is
                    // sent as 1.
                    tvtRequestLogInfoForN9000((short)(((short)logType)+1), pageNum, filePath, startDateTime, endDateTime);
                    break;
            }
        }

        /// <summary>
        /// Debounces recording-info requests from the live SDK. Each call restarts a one-second
        /// timer, so a burst of calls produces one tick, 1000 ms after the last call.
        /// </summary>
        public void RequestRecordingInfoDelay()
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    // The timer is created once, on first use, and reused afterwards.
                    if (m_delayRecordingInfoChangeTimer == null)
                    {
                        m_delayRecordingInfoChangeTimer = new Timer();
                        m_delayRecordingInfoChangeTimer.Interval = 1000;
                        m_delayRecordingInfoChangeTimer.Tick += new EventHandler(this.m_delayRecordingInfoChangeTimer_Tick);
                        m_delayRecordingInfoChangeTimer.Stop();
                    }
                    // Stopping before starting resets the countdown when the timer is already
                    // running.
                    m_delayRecordingInfoChangeTimer.Stop();
                    m_delayRecordingInfoChangeTimer.Start();
                    break;
            }
        }

        /// <summary>
        /// The live SDK asks the server, while TVT builds the result locally through
        /// LoadRecordingInfo.
        /// </summary>
        public void RequestRecordingInfo()
        {
            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_request_recording_info();
                    break;
                case SDKContainer.Type.TvtSdk:
                    LoadRecordingInfo();
                    break;
            }
        }
        /// <summary>
        /// Raises the recording-info event from cached or computed settings, but only after the
        /// first recording info has been received; before that it returns silently.
        /// </summary>
        public void LoadRecordingInfo()
        {
            if (m_isFirstRecordingInfoReceived == false)
                return;

            switch (this.m_sdkType)
            {
                case SDKContainer.Type.GarraRexVMS:
                    // For the live SDK it re-sends the settings already stored in
                    // m_serverRecordingSettings.
                    m_onRecordingInfoEvent(this, m_sdkIndex, m_serverRecordingSettings, true);
                    break;
                case SDKContainer.Type.TvtSdk:
                    // TVT is always reported as manual recording. It counts as enabled when any
                    // camera is recording, and the loop stops at the first one found.
                    m_serverRecordingSettings.serverRecordingType = ServerRecordingType.ManualRecording;
                    int totalCamSize = mTvtSdk.getTotalCamSize();
                    bool isRecording = false;
                    for (int i = 0; i < totalCamSize; i++)
                    {
                        if (mTvtSdk.isCamStartRecording(i))
                        {
                            isRecording = true;
                            break;
                        }
                    }
                    m_serverRecordingSettings.isRecordingEnabled = isRecording;
                    m_onRecordingInfoEvent(this, m_sdkIndex, m_serverRecordingSettings, true);
                    break;
            }
        }
    }
}
