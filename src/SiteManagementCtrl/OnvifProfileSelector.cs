/*
 * Connects to an ONVIF camera on a thread-pool thread, picks H.264 profiles for a recording stream
 * and a live stream, and writes the settings it chose back into a SiteObj. Connect stores the
 * address and credentials, resets the selection indices, and queues OnvifInterfaceThread. That
 * worker reads every media profile and its options into m_deviceInfo, asks DeviceInfo for the
 * nearest resolutions, pushes changed bitrate, quality, frame rate and resolution to the device,
 * and fills the SiteObj. Results and failures go back through the SynchronizationContext, which
 * raises OnOnvifConfigReceivedEvent or OnErrorEvent on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace SiteManagementCtrl
{
    using GarraRex.Objects;
    using CommonClass.ONVIF;

    /// <summary>
    /// Each instance handles one device per Connect call, and its state is shared between the
    /// caller's thread and the worker. Subscribe to both events before calling Connect, because the
    /// worker may post its result at any time after that.
    /// </summary>
    internal class OnvifProfileSelector
    {
        #region [Event Handling]

        /// <summary>
        /// Raised with only the sender; the error callbacks pass no detail about which step failed.
        /// </summary>
        public delegate void ErrorEvent(object sender);
        private OnvifProfileSelector.ErrorEvent m_errorEvent;
        /// <summary>
        /// Both accessors below use a lock-free compare-and-swap loop, so several threads can
        /// subscribe or unsubscribe at the same time without losing a handler.
        /// </summary>
        public event OnvifProfileSelector.ErrorEvent OnErrorEvent
        {
            add
            {
                // The field is read once, a new combined delegate is built, and the swap is
                // applied only if the field still holds the value that was read.
                OnvifProfileSelector.ErrorEvent currentHandler = this.m_errorEvent;
                OnvifProfileSelector.ErrorEvent expectedHandler;
                do
                {
                    expectedHandler = currentHandler;
                    OnvifProfileSelector.ErrorEvent updatedHandler = (OnvifProfileSelector.ErrorEvent)Delegate.Combine(expectedHandler, value);
                    // CompareExchange returns the value that was in the field. If another thread
                    // changed it in between, that value is different, the loop runs again with it,
                    // and the other thread's change is kept.
                    currentHandler = Interlocked.CompareExchange<OnvifProfileSelector.ErrorEvent>(ref this.m_errorEvent, updatedHandler, expectedHandler);
                }
                while ((object)currentHandler != (object)expectedHandler);
            }
            remove
            {
                // Same retry loop as add, but it uses Delegate.Remove. Removing a handler that was
                // never added leaves the list as it was.
                OnvifProfileSelector.ErrorEvent currentHandler = this.m_errorEvent;
                OnvifProfileSelector.ErrorEvent expectedHandler;
                do
                {
                    expectedHandler = currentHandler;
                    OnvifProfileSelector.ErrorEvent updatedHandler = (OnvifProfileSelector.ErrorEvent)Delegate.Remove(expectedHandler, value);
                    currentHandler = Interlocked.CompareExchange<OnvifProfileSelector.ErrorEvent>(ref this.m_errorEvent, updatedHandler, expectedHandler);
                }
                while ((object)currentHandler != (object)expectedHandler);
            }
        }

        /// <summary>
        /// Carries the SiteObj that the worker filled in after a successful selection.
        /// </summary>
        public delegate void OnvifConfigReceivedEvent(object sender, SiteObj siteObj);
        private OnvifProfileSelector.OnvifConfigReceivedEvent m_onvifConfigReceivedEvent;
        /// <summary>
        /// Subscribers receive the selector's own m_siteobj instance, so changing it later also
        /// changes what they were given.
        /// </summary>
        public event OnvifProfileSelector.OnvifConfigReceivedEvent OnOnvifConfigReceivedEvent
        {
            add
            {
                OnvifProfileSelector.OnvifConfigReceivedEvent currentHandler = this.m_onvifConfigReceivedEvent;
                OnvifProfileSelector.OnvifConfigReceivedEvent expectedHandler;
                do
                {
                    expectedHandler = currentHandler;
                    OnvifProfileSelector.OnvifConfigReceivedEvent updatedHandler = (OnvifProfileSelector.OnvifConfigReceivedEvent)Delegate.Combine(expectedHandler, value);
                    currentHandler = Interlocked.CompareExchange<OnvifProfileSelector.OnvifConfigReceivedEvent>(ref this.m_onvifConfigReceivedEvent, updatedHandler, expectedHandler);
                }
                while ((object)currentHandler != (object)expectedHandler);
            }
            remove
            {
                OnvifProfileSelector.OnvifConfigReceivedEvent currentHandler = this.m_onvifConfigReceivedEvent;
                OnvifProfileSelector.OnvifConfigReceivedEvent expectedHandler;
                do
                {
                    expectedHandler = currentHandler;
                    OnvifProfileSelector.OnvifConfigReceivedEvent updatedHandler = (OnvifProfileSelector.OnvifConfigReceivedEvent)Delegate.Remove(expectedHandler, value);
                    currentHandler = Interlocked.CompareExchange<OnvifProfileSelector.OnvifConfigReceivedEvent>(ref this.m_onvifConfigReceivedEvent, updatedHandler, expectedHandler);
                }
                while ((object)currentHandler != (object)expectedHandler);
            }
        }

        #endregion [Event Handling]

        /// <summary>
        /// Set only on the worker thread and cleared by CloseOnvifInterface; it is null whenever no
        /// SDK session is open.
        /// </summary>
        private OnvifInterface m_onvifInterface;

        /// <summary>
        /// Every result and error is posted through this context, so it must not be null before
        /// Connect runs.
        /// </summary>
        private SynchronizationContext m_syncContext;

        /// <summary>
        /// Output object. Its ONVIF configuration fields are filled in by the worker and handed to
        /// OnOnvifConfigReceivedEvent.
        /// </summary>
        private GarraRex.Objects.SiteObj m_siteobj = new GarraRex.Objects.SiteObj();

        /// <summary>
        /// Chooses the MP-specific port, live resolution, frame-rate cap and quality in the worker.
        /// </summary>
        private GarraRex.Objects.SiteType m_siteType;

        /// <summary>
        /// Holds the connection details plus the per-index profile and option cache that the
        /// resolution search reads.
        /// </summary>
        private DeviceInfo m_deviceInfo = new DeviceInfo();

        /// <summary>
        /// Indices of the chosen profiles and resolution entries. -1 means not chosen yet.
        /// </summary>
        private SiteOnvifProfile m_siteOnvifProfile = new SiteOnvifProfile();

        /// <summary>
        /// The idx argument is not stored. Only the context is kept, and the configuration is
        /// cleared to its default value.
        /// </summary>
        public OnvifProfileSelector(int idx, SynchronizationContext sContext)
        {
            this.m_syncContext = sContext;
            this.m_siteobj.OnvifConfig = default(GarraRex.Objects.OnvifConfiguration);
        }

        /// <summary>
        /// Returns right away after queueing the worker, so the outcome arrives later through one
        /// of the events.
        /// </summary>
        public void Connect(string ipPort, string username, string password, GarraRex.Objects.SiteType siteType)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "OnvifProfileSelector-Connect");
            this.m_siteType = siteType;
            // setIPPort receives ONVIF_HTTP_PORT as its fallback port for the given address
            // string.
            this.m_deviceInfo.setIPPort(ipPort, ProjectGlobal.ProjectGlobal.ONVIF_HTTP_PORT);
            // For MP ONVIF sites the port is always ONVIF_HTTP_PORT, even if ipPort named a
            // different one.
            if (siteType == GarraRex.Objects.SiteType.GarraRexMPOnvif)
            {
                this.m_deviceInfo.mPort = ProjectGlobal.ProjectGlobal.ONVIF_HTTP_PORT;
            }
            this.m_deviceInfo.mUserName = username;
            this.m_deviceInfo.mPassword = password;
            // Profile selection in the worker only runs while these indices are negative, so they
            // are cleared here to force a new search on each Connect.
            this.m_siteOnvifProfile.RecStreamVideoConfigIdx = -1;
            this.m_siteOnvifProfile.LiveStreamVideoConfigIdx = -1;
            this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx = -1;
            this.m_siteOnvifProfile.RecStreamSDVideoProfileIdx = -1;
            MelveTix.AsyncLogWriter.logMessage(this, "Create thread for processing");
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.OnvifInterfaceThread));
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Groups the two kinds of index the worker chooses: the ...VideoConfigIdx fields hold a
        /// media profile position, and the ...VideoProfileIdx fields hold a position in that
        /// profile's H.264 resolution arrays.
        /// </summary>
        private class SiteOnvifProfile
        {
            public int RecStreamVideoConfigIdx = -1;

            public int LiveStreamVideoConfigIdx = -1;

            public int RecStreamHDVideoProfileIdx = -1;

            public int RecStreamSDVideoProfileIdx = -1;

            public int LiveStreamHDVideoProfileIdx = -1;
        }

        /// <summary>
        /// Worker body. Every early exit posts ReportError, and the finally block closes the SDK
        /// session on every path, exceptions included.
        /// </summary>
        private void OnvifInterfaceThread(object state)
        {
            try
            {
                MelveTix.AsyncLogWriter.logMessage(this, "Begin OnvifInterfaceThread");
                // A new SDK wrapper is made for each run and released by CloseOnvifInterface.
                this.m_onvifInterface = new OnvifInterface();
                MelveTix.AsyncLogWriter.logMessage(this, "ONVIF connect=" + this.m_deviceInfo.mIp + ":" + this.m_deviceInfo.mPort);
                // The last argument to connect is passed as 0. A false result closes the session
                // at once and then reports the error.
                if (!this.m_onvifInterface.connect(this.m_deviceInfo.mIp, this.m_deviceInfo.mPort, this.m_deviceInfo.mUserName, this.m_deviceInfo.mPassword, 0))
                {
                    this.CloseOnvifInterface();
                    MelveTix.AsyncLogWriter.logMessage(this, "ONVIF connect failed");
                    this.m_syncContext.Post(new SendOrPostCallback(this.ReportError), null);
                }
                else
                {
                    string mManufacturer = "";
                    string mModel = "";
                    string mFirmware = "";
                    string mSerialNumber = "";
                    // A non-zero result from the SDK means failure, and the run stops there.
                    int sdkResult = this.m_onvifInterface.sdk_GetDevicesInfo(ref mManufacturer, ref mModel, ref mFirmware, ref mSerialNumber);
                    if (sdkResult != 0)
                    {
                        MelveTix.AsyncLogWriter.logMessage(this, "No getDevicesInfo?");
                        this.m_syncContext.Post(new SendOrPostCallback(this.ReportError), null);
                    }
                    else
                    {
                        // A device that reports the MQ6_OLD_MODE model is stored under
                        // MP_MANUFACTURER and MQ6_NEW_MODE instead of its own strings.
                        if (!string.IsNullOrEmpty(mModel) && mModel.Equals(ProjectGlobal.ProjectGlobal.MQ6_OLD_MODE))
                        {
                            mManufacturer = ProjectGlobal.ProjectGlobal.MP_MANUFACTURER;
                            mModel = ProjectGlobal.ProjectGlobal.MQ6_NEW_MODE;
                        }
                        this.m_siteobj.OnvifConfig.Manufacturer = mManufacturer;
                        this.m_siteobj.Model = mModel;
                        // A count of zero or less, including a negative error value, ends the run
                        // with an error.
                        int profileCount = this.m_onvifInterface.sdk_MediaGetNumOfProfiles();
                        MelveTix.AsyncLogWriter.logMessage(this, "numOfProfiles=" + profileCount);
                        if (profileCount <= 0)
                        {
                            MelveTix.AsyncLogWriter.logMessage(this, "No profile?");
                            this.m_syncContext.Post(new SendOrPostCallback(this.ReportError), null);
                        }
                        else
                        {
                            int profileResult = 0;
                            // Caches the info and options of every profile in m_deviceInfo at
                            // index i. The resolution search and the later lookups use those same
                            // indices.
                            for (int i = 0; i < profileCount; i++)
                            {
                                string profileToken = "";
                                this.m_onvifInterface.sdk_MediaGetProfileToken(i, ref profileToken);
                                OnvifInterface.VideoProfileInfo ppinfo = default(OnvifInterface.VideoProfileInfo);
                                profileResult = this.m_onvifInterface.sdk_MediaGetProfileInfo(profileToken, ref ppinfo);
                                // The info is cached before its result is checked, so a failed
                                // read still stores whatever ppinfo holds at that index before the
                                // run returns.
                                this.m_deviceInfo.addOrUpdateMediaProfile(i, ppinfo);
                                if (profileResult != 0)
                                {
                                    MelveTix.AsyncLogWriter.logMessage(this, "No profile?");
                                    this.m_syncContext.Post(new SendOrPostCallback(this.ReportError), null);
                                    return;
                                }
                                // Options supply the H.264 resolution arrays, frame-rate range,
                                // GOV range and quality range that are used below.
                                OnvifInterface.VideoProfileOptions ppoption = default(OnvifInterface.VideoProfileOptions);
                                profileResult = this.m_onvifInterface.sdk_MediaGetProfileOptions(profileToken, ref ppoption);
                                this.m_deviceInfo.addOrUpdateVideoProfileOption(i, ppoption);
                                if (profileResult != 0)
                                {
                                    MelveTix.AsyncLogWriter.logMessage(this, "No profile?");
                                    this.m_syncContext.Post(new SendOrPostCallback(this.ReportError), null);
                                    return;
                                }
                            }
                            // The recording search runs only while no recording profile has been
                            // chosen, which Connect ensures by resetting the indices.
                            if (this.m_siteOnvifProfile.RecStreamVideoConfigIdx < 0)
                            {
                                if (this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx < 0)
                                {
                                    // The HD search asks for the nearest H.264 resolution to the
                                    // HD limit, bounded by ONVIF_PROFILE_MAX_RES_TOTAL. It fills
                                    // both the profile index and the resolution index, and passes
                                    // -1 for the last two arguments.
                                    this.m_deviceInfo.getNearestH264ResIdx(ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_LIMITED_RESOLUTION_W_FOR_HD, ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_LIMITED_RESOLUTION_H_FOR_HD, ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_MAX_RES_TOTAL, ref this.m_siteOnvifProfile.RecStreamVideoConfigIdx, ref this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx, -1, -1);
                                }
                                if (this.m_siteOnvifProfile.RecStreamSDVideoProfileIdx < 0)
                                {
                                    // The SD search passes the profile index that the HD search
                                    // just set as its last argument, so the two searches are
                                    // linked. It fills the SD resolution index, and it also
                                    // rewrites RecStreamVideoConfigIdx by reference.
                                    this.m_deviceInfo.getNearestH264ResIdx(ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_EXPECTED_RESOLUTION_W_FOR_REC_SD, ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_EXPECTED_RESOLUTION_H_FOR_REC_SD, ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_MAX_RES_TOTAL, ref this.m_siteOnvifProfile.RecStreamVideoConfigIdx, ref this.m_siteOnvifProfile.RecStreamSDVideoProfileIdx, -1, this.m_siteOnvifProfile.RecStreamVideoConfigIdx);
                                }
                            }
                            // The live stream targets the MP live size on MP sites and the generic
                            // live size on other sites.
                            if (this.m_siteOnvifProfile.LiveStreamVideoConfigIdx < 0 && this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx < 0)
                            {
                                int ResWidth = ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_EXPECTED_RESOLUTION_W_FOR_LIVE;
                                int ResHeight = ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_EXPECTED_RESOLUTION_H_FOR_LIVE;
                                if (this.m_siteType == GarraRex.Objects.SiteType.GarraRexMPOnvif)
                                {
                                    ResWidth = ProjectGlobal.ProjectGlobal.MP_LIVE_WIDTH;
                                    ResHeight = ProjectGlobal.ProjectGlobal.MP_LIVE_HEIGHT;
                                }
                                // The recording profile index is passed as the sixth argument, so
                                // the live search takes into account the profile already chosen
                                // for recording.
                                this.m_deviceInfo.getNearestH264ResIdx(ResWidth, ResHeight, ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_MAX_RES_TOTAL, ref this.m_siteOnvifProfile.LiveStreamVideoConfigIdx, ref this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx, this.m_siteOnvifProfile.RecStreamVideoConfigIdx, -1);
                            }
                            // An error is reported when no recording configuration was found.
                            if (this.m_siteOnvifProfile.RecStreamVideoConfigIdx < 0)
                            {
                                this.m_syncContext.Post(new SendOrPostCallback(this.ReportError), null);
                            }
                            else
                            {
                                // If no live profile was found, live falls back to the recording
                                // profile and uses the SD resolution index as its resolution.
                                if (this.m_siteOnvifProfile.LiveStreamVideoConfigIdx < 0)
                                {
                                    this.m_siteOnvifProfile.LiveStreamVideoConfigIdx = this.m_siteOnvifProfile.RecStreamVideoConfigIdx;
                                    this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx = this.m_siteOnvifProfile.RecStreamSDVideoProfileIdx;
                                }
                                OnvifInterface.VideoProfileInfo pinfo = default(OnvifInterface.VideoProfileInfo);
                                this.m_deviceInfo.getMediaProfile(this.m_siteOnvifProfile.RecStreamVideoConfigIdx, ref pinfo);
                                OnvifInterface.VideoProfileOptions option = default(OnvifInterface.VideoProfileOptions);
                                this.m_deviceInfo.getVideoProfileOption(this.m_siteOnvifProfile.RecStreamVideoConfigIdx, ref option);
                                // The frame rate starts at the device's H.264 maximum and is
                                // capped. For example, if the device reports 60 and the cap is 25,
                                // 25 is used.
                                int frameRate = option.mH264FrameRateRangeMax;
                                int maxFrameRate = ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_MAX_FRAME_RATE_ALLOW;
                                if (this.m_siteType == GarraRex.Objects.SiteType.GarraRexMPOnvif)
                                {
                                    maxFrameRate = ProjectGlobal.ProjectGlobal.MP_PROFILE_MAX_FRAME_RATE_ALLOW;
                                }
                                if (frameRate > maxFrameRate)
                                {
                                    frameRate = maxFrameRate;
                                }
                                int gop = option.mH264GovRangeMax;
                                if (gop > ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_EXPECTED_GOP)
                                {
                                    gop = ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_EXPECTED_GOP;
                                }
                                int quality = 0;
                                int bitRate = 0;
                                // The HD resolution width is one of the inputs to GetONVIFBitRate,
                                // along with the quality constant and the capped frame rate.
                                int resWidth = option.mH264ResWidthArr[this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx];
                                if (this.m_siteType == GarraRex.Objects.SiteType.GarraRexMPOnvif)
                                {
                                    quality = ProjectGlobal.ProjectGlobal.MP_VIDEO_QUALITY;
                                    bitRate = CalroZa.EnvironmentManager.GetONVIFBitRate(true, ProjectGlobal.ProjectGlobal.MP_VIDEO_QUALITY, resWidth, frameRate);
                                }
                                else
                                {
                                    // Non-MP devices get just over half of their quality range.
                                    // With integer division, a maximum of 10 gives 6 and a maximum
                                    // of 5 gives 3.
                                    quality = option.mQualityRangeMax / 2 + 1;
                                    bitRate = CalroZa.EnvironmentManager.GetONVIFBitRate(true, ProjectGlobal.ProjectGlobal.ONVIF_VIDEO_QUALITY, resWidth, frameRate);
                                }
                                // The profile is written to the device only when one of the five
                                // values differs, so a device that already matches is left alone.
                                if (pinfo.mVideoResWidth != option.mH264ResWidthArr[this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx] || pinfo.mVideoResHeight != option.mH264ResHeightArr[this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx] || pinfo.mVideoBRlimit != bitRate || pinfo.mVideoQuality != quality || pinfo.mVideoFR != frameRate)
                                {
                                    pinfo.mVideoResWidth = option.mH264ResWidthArr[this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx];
                                    pinfo.mVideoResHeight = option.mH264ResHeightArr[this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx];
                                    pinfo.mVideoBRlimit = bitRate;
                                    pinfo.mVideoQuality = quality;
                                    pinfo.mVideoFR = frameRate;
                                    // The write goes to the same profile token that was read. A
                                    // non-zero result reports an error and returns, and the
                                    // finally block then closes the session.
                                    sdkResult = this.m_onvifInterface.sdk_MediaSetProfileInfo(pinfo.mProfileToken, ref pinfo);
                                    if (sdkResult != 0)
                                    {
                                        this.m_syncContext.Post(new SendOrPostCallback(this.ReportError), null);
                                        return;
                                    }
                                }
                                // The values are copied from pinfo after any update, so they match
                                // what was sent to the device.
                                this.m_siteobj.OnvifConfig.Name = pinfo.mProfileToken;
                                this.m_siteobj.OnvifConfig.BitRate = pinfo.mVideoBRlimit;
                                this.m_siteobj.OnvifConfig.ConnectionMode = ConnectionModes.TCP;
                                this.m_siteobj.OnvifConfig.FrameRate = pinfo.mVideoFR;
                                this.m_siteobj.OnvifConfig.Resolution = new GarraRex.Objects.VideoResolution(option.mH264ResWidthArr[this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx], option.mH264ResHeightArr[this.m_siteOnvifProfile.RecStreamHDVideoProfileIdx]);
                                // ResolutionL uses the SD resolution index within the same
                                // recording profile's options.
                                this.m_siteobj.OnvifConfig.ResolutionL = new GarraRex.Objects.VideoResolution(option.mH264ResWidthArr[this.m_siteOnvifProfile.RecStreamSDVideoProfileIdx], option.mH264ResHeightArr[this.m_siteOnvifProfile.RecStreamSDVideoProfileIdx]);
                                this.m_siteobj.OnvifConfig.VideoQuality = (int)pinfo.mVideoQuality;
                                this.m_siteobj.OnvifConfig.VideoStream = pinfo.mVideoSrcToken;
                                this.m_siteobj.OnvifConfig.VideoCodec = ProjectGlobal.ProjectGlobal.ONVIF_CODEC_H264;
                                this.m_siteobj.OnvifConfig.CodecProfile = ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_EXPECTED_CODEC_NAME;
                                // This branch and the next one are mutually exclusive. Here the
                                // second stream reuses the recording profile's token, bitrate,
                                // frame rate and quality, and differs only in resolution index.
                                if (this.m_siteOnvifProfile.LiveStreamVideoConfigIdx == this.m_siteOnvifProfile.RecStreamVideoConfigIdx)
                                {
                                    this.m_siteobj.OnvifConfig.Name2 = pinfo.mProfileToken;
                                    this.m_siteobj.OnvifConfig.BitRate2 = pinfo.mVideoBRlimit;
                                    this.m_siteobj.OnvifConfig.ConnectionMode2 = ConnectionModes.TCP;
                                    this.m_siteobj.OnvifConfig.FrameRate2 = pinfo.mVideoFR;
                                    this.m_siteobj.OnvifConfig.Resolution2 = new GarraRex.Objects.VideoResolution(option.mH264ResWidthArr[this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx], option.mH264ResHeightArr[this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx]);
                                    this.m_siteobj.OnvifConfig.VideoQuality2 = (int)pinfo.mVideoQuality;
                                }
                                // The live profile has its own options, so its frame rate, quality
                                // and bitrate are worked out separately from its own ranges.
                                if (this.m_siteOnvifProfile.RecStreamVideoConfigIdx != this.m_siteOnvifProfile.LiveStreamVideoConfigIdx)
                                {
                                    OnvifInterface.VideoProfileInfo pinfo2 = default(OnvifInterface.VideoProfileInfo);
                                    this.m_deviceInfo.getMediaProfile(this.m_siteOnvifProfile.LiveStreamVideoConfigIdx, ref pinfo2);
                                    OnvifInterface.VideoProfileOptions option2 = default(OnvifInterface.VideoProfileOptions);
                                    this.m_deviceInfo.getVideoProfileOption(this.m_siteOnvifProfile.LiveStreamVideoConfigIdx, ref option2);
                                    // The same cap rule as for recording applies, but to the live
                                    // profile's own maximum frame rate.
                                    int liveFrameRate = option2.mH264FrameRateRangeMax;
                                    int liveMaxFrameRate = ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_MAX_FRAME_RATE_ALLOW;
                                    if (this.m_siteType == GarraRex.Objects.SiteType.GarraRexMPOnvif)
                                    {
                                        liveMaxFrameRate = ProjectGlobal.ProjectGlobal.MP_PROFILE_MAX_FRAME_RATE_ALLOW;
                                    }
                                    if (liveFrameRate > liveMaxFrameRate)
                                    {
                                        liveFrameRate = liveMaxFrameRate;
                                    }
                                    int liveGop = option2.mH264GovRangeMax;
                                    if (liveGop > ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_EXPECTED_GOP)
                                    {
                                        liveGop = ProjectGlobal.ProjectGlobal.ONVIF_PROFILE_EXPECTED_GOP;
                                    }
                                    int liveQuality = 0;
                                    int liveBitRate = 0;
                                    int liveResWidth = option2.mH264ResWidthArr[this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx];
                                    if (this.m_siteType == GarraRex.Objects.SiteType.GarraRexMPOnvif)
                                    {
                                        liveQuality = ProjectGlobal.ProjectGlobal.MP_VIDEO_QUALITY;
                                        liveBitRate = CalroZa.EnvironmentManager.GetONVIFBitRate(true, ProjectGlobal.ProjectGlobal.MP_VIDEO_QUALITY, liveResWidth, liveFrameRate);
                                    }
                                    else
                                    {
                                        // The same half-range-plus-one rule, applied to the live
                                        // profile's quality range.
                                        liveQuality = option2.mQualityRangeMax / 2 + 1;
                                        liveBitRate = CalroZa.EnvironmentManager.GetONVIFBitRate(true, ProjectGlobal.ProjectGlobal.ONVIF_VIDEO_QUALITY, liveResWidth, liveFrameRate);
                                    }
                                    // The same check as for recording: the live profile is
                                    // rewritten only when something differs.
                                    if (pinfo2.mVideoResWidth != option2.mH264ResWidthArr[this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx] || pinfo2.mVideoResHeight != option2.mH264ResHeightArr[this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx] || pinfo2.mVideoBRlimit != liveBitRate || pinfo2.mVideoQuality != liveQuality || pinfo2.mVideoFR != liveFrameRate)
                                    {
                                        pinfo2.mVideoResWidth = option2.mH264ResWidthArr[this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx];
                                        pinfo2.mVideoResHeight = option2.mH264ResHeightArr[this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx];
                                        pinfo2.mVideoBRlimit = liveBitRate;
                                        pinfo2.mVideoQuality = liveQuality;
                                        pinfo2.mVideoFR = liveFrameRate;
                                        sdkResult = this.m_onvifInterface.sdk_MediaSetProfileInfo(pinfo2.mProfileToken, ref pinfo2);
                                        if (sdkResult != 0)
                                        {
                                            this.m_syncContext.Post(new SendOrPostCallback(this.ReportError), null);
                                            return;
                                        }
                                    }
                                    // The second-stream fields describe the live profile as it now
                                    // stands on the device.
                                    this.m_siteobj.OnvifConfig.Name2 = pinfo2.mProfileToken;
                                    this.m_siteobj.OnvifConfig.BitRate2 = pinfo2.mVideoBRlimit;
                                    this.m_siteobj.OnvifConfig.ConnectionMode2 = ConnectionModes.TCP;
                                    this.m_siteobj.OnvifConfig.FrameRate2 = pinfo2.mVideoFR;
                                    this.m_siteobj.OnvifConfig.Resolution2 = new GarraRex.Objects.VideoResolution(option2.mH264ResWidthArr[this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx], option2.mH264ResHeightArr[this.m_siteOnvifProfile.LiveStreamHDVideoProfileIdx]);
                                    this.m_siteobj.OnvifConfig.VideoQuality2 = (int)pinfo2.mVideoQuality;
                                }
                                // The session is closed before the success is posted. The close in
                                // the finally block is then a no-op, because the field is already
                                // null.
                                this.CloseOnvifInterface();
                                // Runs ReportOnvifConfigEvent on the caller's context, which
                                // raises the event with m_siteobj.
                                this.m_syncContext.Post(new SendOrPostCallback(this.ReportOnvifConfigEvent), null);
                                MelveTix.AsyncLogWriter.logMessage(this, "End OnvifInterfaceThread");
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit, including the early returns and exceptions. It is harmless
                // after an earlier close because of the null check.
                this.CloseOnvifInterface();
            }
        }

        /// <summary>
        /// Disconnects and frees the SDK instance, and ignores any exception so that cleanup never
        /// throws to callers.
        /// </summary>
        private void CloseOnvifInterface()
        {
            try
            {
                // The null check makes repeated calls safe; a second call does nothing.
                if (this.m_onvifInterface != null)
                {
                    this.m_onvifInterface.sdk_disconnect();
                    this.m_onvifInterface.delSdkInstance();
                    // Clearing the field marks the session as closed for later calls.
                    this.m_onvifInterface = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the synchronization context and passes the filled SiteObj to every subscriber.
        /// </summary>
        private void ReportOnvifConfigEvent(object state)
        {
            if (this.m_onvifConfigReceivedEvent != null)
            {
                this.m_onvifConfigReceivedEvent(this, this.m_siteobj);
            }
        }

        /// <summary>
        /// Runs on the synchronization context. It closes the session before telling subscribers,
        /// but the session may already have been closed by the worker.
        /// </summary>
        private void ReportError(object state)
        {
            this.CloseOnvifInterface();
            if (this.m_errorEvent != null)
            {
                this.m_errorEvent(this);
            }
        }
    }
}
