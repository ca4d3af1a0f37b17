using System;

namespace TELREVEX
{
    /// <summary>
    /// States the recorder SDK reports for a camera after a request on an open connection.
    /// OPTSUCCESS carries the SDK's live-started code (8), the state the viewer acts on.
    /// </summary>
    public enum TVTSYSSTATE
    {
        TVTSYSSTATE_OPTSUCCESS = 8
    }

    /// <summary>
    /// The playback, footage and live-buffer members of the recorder SDK wrapper stand-in that
    /// VV's PlaybackTvtManager and TvtSdkPackList call. No recorder is reached: the callbacks are
    /// kept, requests that would need the recorder report nothing found, and the values set are
    /// kept for reading back.
    /// </summary>
    public partial class TvtDvrSdk
    {
        private OnRequestPlaybackLog m_onRequestPlaybackLog;
        private OnFrameReady m_onFrameReady;
        private OnAudioReady m_onAudioReady;
        private OnEventChanged m_onEventChanged;
        private OnRequestLogInfo m_onRequestLogInfo;
        private OnRecStatusChanged m_onRecStatusChanged;
        private OnRelayStatusChanged m_onRelayStatusChanged;
        private int m_camMask;
        private int m_playbackCtrl;

        public void setRequestPlaybackLogCallback(OnRequestPlaybackLog callback, long userHandle)
        {
            m_onRequestPlaybackLog = callback;
        }

        public void setFrameReadyCallback(OnFrameReady callback, long userHandle)
        {
            m_onFrameReady = callback;
        }

        public void setAudioReadyCallback(OnAudioReady callback, long userHandle)
        {
            m_onAudioReady = callback;
        }

        public void setEventChangedCallback(OnEventChanged callback, long userHandle)
        {
            m_onEventChanged = callback;
        }

        public void setRequestIngoLogCallback(OnRequestLogInfo callback, long userHandle)
        {
            m_onRequestLogInfo = callback;
        }

        public void setRecStatusChangedCallback(OnRecStatusChanged callback, long userHandle)
        {
            m_onRecStatusChanged = callback;
        }

        public void setRelayStatusChangedCallback(OnRelayStatusChanged callback, long userHandle)
        {
            m_onRelayStatusChanged = callback;
        }

        public string getSdkVer()
        {
            return "0";
        }

        public string getDllVersion()
        {
            return "0";
        }

        /// <summary>The address given to connect; no recorder reports another.</summary>
        public string getNetworkIPAddress()
        {
            return m_url;
        }

        public void setCamMask(int camMask)
        {
            m_camMask = camMask;
        }

        /// <summary>Sends the current connection state again through the state callback.</summary>
        public void reSendAllDvrStatus()
        {
            OnSysStateChanged onSysStateChanged = m_onSysStateChanged;
            if (onSysStateChanged != null)
            {
                onSysStateChanged(m_sysStateUserHandle, -1);
            }
        }

        /// <summary>Asks the recorder for the log of one camera; with none connected, none comes.</summary>
        public void getRequestPlaybackLogInfo(int camId, string startTime, string startDate, string stopTime, string stopDate)
        {
        }

        public string getCamName(int camId)
        {
            return string.Empty;
        }

        public int getTotalAudioSize()
        {
            return 0;
        }

        public bool getIsN9000Dvr()
        {
            return false;
        }

        public bool isAuthorise(int channelType, int camId)
        {
            return false;
        }

        public void startPlaybackVideo(int[] camIdList, int camCount, string startTime, string startDate, string stopTime, string stopDate)
        {
            m_playbackCtrl = 0;
        }

        public void stopPlaybackVideo()
        {
            m_playbackCtrl = 4;
        }

        public void setPlaybackCtrl(int ctrl)
        {
            m_playbackCtrl = ctrl;
        }

        /// <summary>No frame has arrived without a recorder, so nothing is copied and false says so.</summary>
        public bool getFrameByBuffer(int camId, ref bool isKeyFrame, ref int width, ref int height, ref DateTime dateTime,
            ref string swVersion, long frameBuffer, int maxWidth, int maxHeight, ref DateTime serverTime)
        {
            isKeyFrame = false;
            return false;
        }

        public bool getAudioByBuffer(int audioCh, ref bool valid, ref int outSize, ref DateTime audioTime, long audioBuffer,
            int audioSize, ref int dataNewSize)
        {
            valid = false;
            outSize = 0;
            dataNewSize = 0;
            return false;
        }

        /// <summary>Starts (start true) or cancels a download of recorded video to path; nothing is found to download.</summary>
        public bool GetFileByTime(bool start, int camId, string startTime, string startDate, string stopTime, string stopDate, string path)
        {
            return false;
        }

        public int GetDownloadPos()
        {
            return 0;
        }

        /// <summary>Starts (start true) or ends a search for recorded files; no file is found.</summary>
        public bool FindRecFile(bool start, int camId, string startTime, string startDate, string stopTime, string stopDate)
        {
            return false;
        }

        public bool FindNextRec(ref int camId, ref string startTime, ref string startDate, ref string stopTime, ref string stopDate)
        {
            return false;
        }
    }
}
