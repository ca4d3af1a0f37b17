using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TELREVEX
{
    /// <summary>
    /// The PTZ command codes the recorder SDK takes for its presets.
    /// </summary>
    public enum PtzControlType
    {
        kPtzPresetSet = 15,
        kPtzPresetGo = 16,
        kPtzPresetDel = 17
    }

    /// <summary>
    /// The live-view, PTZ, relay, talk-back and log members of the recorder SDK wrapper stand-in
    /// that VV's SDKContainer calls. No recorder is reached: a command that needs one fails with
    /// ERROR_CANNOT_CONNECT (kept for getLastError), a request that needs one gets no answer, and
    /// the values set are kept for reading back.
    /// </summary>
    public partial class TvtDvrSdk
    {
        private readonly Dictionary<int, bool> m_manualAlarm = new Dictionary<int, bool>();
        private readonly Dictionary<int, int> m_preferedStream = new Dictionary<int, int>();
        private readonly Dictionary<int, bool> m_livePaused = new Dictionary<int, bool>();
        private int m_videoQuality;
        private bool m_isPAStarted;

        private static readonly Regex EventTimePattern = new Regex(@"(\d{2}):(\d{2}):(\d{2}) (\d{2})/(\d{2})/(\d{4})");

        private int FailForNoRecorder()
        {
            m_lastError = ERROR_CANNOT_CONNECT;
            return ERROR_CANNOT_CONNECT;
        }

        /// <summary>The number of relay outputs the recorder reports; with none connected, none.</summary>
        public int getTotalSensorOutputSize()
        {
            return m_sysState == SYS_STATE.SS_CONNECTED ? m_manualAlarm.Count : 0;
        }

        /// <summary>Switches a relay (1-based) on or off; the state is kept for GetRelayActiveStatus.</summary>
        public void setManualAlarm(int switchId, bool isOn)
        {
            m_manualAlarm[switchId - 1] = isOn;
        }

        /// <summary>The state last set on a relay (0-based).</summary>
        public bool GetRelayActiveStatus(int switchIdx)
        {
            bool isOn;
            return m_manualAlarm.TryGetValue(switchIdx, out isOn) && isOn;
        }

        public int setPTZContol(int camId, int command, int speed)
        {
            return FailForNoRecorder();
        }

        public int callPTZPatrol(int camId, int command, int patrolId)
        {
            return FailForNoRecorder();
        }

        public int setPTZPatrol(int camId, int patrolId, int[] presetIds, int[] dwellSpeeds, int[] dwellTimes, int count)
        {
            return FailForNoRecorder();
        }

        public int setPTZTrack(int camId, int command)
        {
            return FailForNoRecorder();
        }

        public int callPTZAutoScan(int camId, int command)
        {
            return FailForNoRecorder();
        }

        public int setPTZPreset(int camId, int command, int presetId)
        {
            return FailForNoRecorder();
        }

        /// <summary>Starts talking to the recorder's speaker; kept, since no recorder takes it.</summary>
        public void StartPA()
        {
            m_isPAStarted = true;
        }

        public void StopPA()
        {
            m_isPAStarted = false;
        }

        public void SetVideoQuality(int quality)
        {
            m_videoQuality = quality;
        }

        /// <summary>Picks the main (0) or sub (1) stream for a camera.</summary>
        public void SetPreferedStream(int stream, int camId)
        {
            m_preferedStream[camId] = stream;
        }

        public void pauseLive(int camId, bool pause)
        {
            m_livePaused[camId] = pause;
        }

        public void startLive(int camId)
        {
            m_livePaused[camId] = false;
        }

        /// <summary>The name of an alarm input; no recorder reports one.</summary>
        public string getAlarmName(short sensorIdx)
        {
            return string.Empty;
        }

        /// <summary>
        /// Decodes the newest frame of a camera into outBuf; no frame has arrived without a
        /// recorder, so nothing is ready and nothing is copied.
        /// </summary>
        public bool GetDecodedFrame(int camId, ref bool outIsReady, ref int outFrameType, ref int outW, ref int outH,
            ref System.DateTime outDateTime, byte[] outBuf, int bufSize, ref int outDataLen)
        {
            outIsReady = false;
            outW = 0;
            outH = 0;
            outDataLen = 0;
            return false;
        }

        /// <summary>Asks the recorder for one page of a log; the answer comes through the log callback, so none comes here.</summary>
        public void getRequestLogInfo(int logType, int pageNum, string path)
        {
            FailForNoRecorder();
        }

        public void getRequestLogInfoForN9000(int logType, int pageNum, string path, string startDate, string startTime, string endDate, string endTime)
        {
            FailForNoRecorder();
        }

        /// <summary>
        /// Reads the event time ("HH:mm:ss dd/MM/yyyy", as the recorder writes it) from a log line;
        /// a line without one leaves the values as they were.
        /// </summary>
        public static void extractEventTime(string data, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second)
        {
            Match match = EventTimePattern.Match(data ?? string.Empty);
            if (!match.Success)
            {
                return;
            }
            hour = int.Parse(match.Groups[1].Value);
            minute = int.Parse(match.Groups[2].Value);
            second = int.Parse(match.Groups[3].Value);
            day = int.Parse(match.Groups[4].Value);
            month = int.Parse(match.Groups[5].Value);
            year = int.Parse(match.Groups[6].Value);
        }

        /// <summary>Orders log items by their event time, oldest first.</summary>
        public static int CompareDataByTime(EventTimeItem x, EventTimeItem y)
        {
            if (x.isEqual(y))
            {
                return 0;
            }
            return x.isGreater(y) ? 1 : -1;
        }
    }
}
