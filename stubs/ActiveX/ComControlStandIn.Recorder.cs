// The recorder's side of the COM control stand-in (ComControlStandIn.cs): it keeps the calls
// each control received, so that a run or a test can see what reached the recorder (and writes
// them to the trace, which Mono shows with MONO_TRACE_LISTENER=Console.Out), and it answers the
// requests after which the project's code waits for the recorder: a trace log page, which it
// writes to the file asked for and reports finished, from its connection and setting logs (the
// logins it accepted and the disconnects, the camera settings saved, each when it was told; it
// keeps no other log), and the event suspensions, which it keeps with their end times and reports when they are set
// or asked for; its recording, which it starts and stops as told, reporting the change and,
// when asked, its recording info, its hard disk being ready; its playback's frame time, on from
// the start asked for while it plays (held while paused); the settings it is given read back,
// and a snapshot is the blank frame it shows (it renders no video). It has one audio channel, four
// relays, which report each switching, a PTZ driver for its cameras that takes every command (it
// moves nothing), its arming, and its cameras' brightness, contrast and saturation, which it keeps
// as set, as it keeps the digital zoom. Once live, it reports its cameras' motion and video loss
// sensors, all normal. What the recorder reports of its own accord (an alarm input going off) comes
// only from a test's call to Report.
namespace Stubs.ActiveX
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ComControlStandIn
    {
        private const int KeptCalls = 500;
        private const string SdkDateTimeFormat = "dd/MM/yyyy HH:mm:ss";
        private const string PtzProtocol = "PELCO-D";
        private const short ArmBySoftware = 1;
        private const short ArmBySchedule = 2;
        private const short Cameras = 4;
        private const short ConnectionLog = 0;
        private const short SettingLog = 1;

        /// <summary>
        /// Its own settings, before any is set: one audio channel, and arming by its schedule.
        /// </summary>
        private static readonly Dictionary<string, object> properties = new Dictionary<string, object>
        {
            { "nxa_max_channel", (short)1 },
            { "arm_mode", ArmBySchedule },
        };

        /// <summary>
        /// The calls answered by their return value: a snapshot, the time of the frame played, the
        /// PTZ driver's support of a command (every one), and the digital zoom last set (100
        /// percent, none, before any).
        /// </summary>
        private static readonly Dictionary<string, Func<ComControlStandIn, object[], object>> results = new Dictionary<string, Func<ComControlStandIn, object[], object>>
        {
            { "TS_get_current_cam_image", (standIn, args) => standIn.CurrentImage(args) },
            { "TS_get_current_frame_datetime", (standIn, args) => standIn.CurrentFrameTime(args) },
            { "TS_get_ptz_is_support", (standIn, args) => (short)1 },
            { "TS_get_digital_zoom", (standIn, args) => standIn.Kept("digital_zoom", (short)100) },
        };

        /// <summary>
        /// The suspension times by the index the callers send (30 minutes, 1, 2, 4, 8 and 12
        /// hours, 1 and 2 days).
        /// </summary>
        private static readonly TimeSpan[] suspensionTimes =
        {
            TimeSpan.FromMinutes(30), TimeSpan.FromHours(1), TimeSpan.FromHours(2), TimeSpan.FromHours(4),
            TimeSpan.FromHours(8), TimeSpan.FromHours(12), TimeSpan.FromDays(1), TimeSpan.FromDays(2),
        };

        /// <summary>
        /// The events by which it reports each camera's sensors, numbered as the live control
        /// numbers them: motion (3) and video loss (4).
        /// </summary>
        private static readonly short[] cameraSensors = { 3, 4 };

        /// <summary>
        /// What each recorder has logged, oldest first, by the address and serial number that its
        /// controls' connect calls name: it keeps its log for as long as it runs, across VV's
        /// connections.
        /// </summary>
        private static readonly Dictionary<string, List<LogRecord>> recorderLogs = new Dictionary<string, List<LogRecord>>();

        /// <summary>
        /// Each recorder's camera settings set and not yet saved (setting, camera, value).
        /// </summary>
        private static readonly Dictionary<string, List<string[]>> unsavedSettings = new Dictionary<string, List<string[]>>();

        private readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();
        private readonly List<Suspension> suspensions = new List<Suspension>();
        private bool isRecording;
        private short recordingMode;
        private string recordingCams = "";
        private DateTime playedFrom;
        private DateTime? playingSince;
        private string recorder;
        private string loginAddress;
        private string loginUser;

        /// <summary>
        /// The method calls that the wrapper's control received (the last 500), oldest first, each
        /// with its arguments.
        /// </summary>
        public static List<KeyValuePair<string, object[]>> CallsTo(AxHost wrapper)
        {
            ComControlStandIn standIn;
            if (!standIns.TryGetValue(wrapper, out standIn))
                return new List<KeyValuePair<string, object[]>>();
            lock (standIn.calls)
                return new List<KeyValuePair<string, object[]>>(standIn.calls);
        }

        /// <summary>
        /// Raises one of the control's events on the wrapper, as the recorder behind it reports
        /// something of its own (an input's state, a lost camera). A test's own call.
        /// </summary>
        public static void Report(AxHost wrapper, string eventName, params object[] eventArgs)
        {
            ComControlStandIn standIn;
            if (standIns.TryGetValue(wrapper, out standIn))
                standIn.Raise(eventName, eventArgs);
        }

        private void Record(string name, object[] args)
        {
            lock (this.calls)
            {
                this.calls.Add(new KeyValuePair<string, object[]>(name, (object[])args.Clone()));
                if (this.calls.Count > KeptCalls)
                    this.calls.RemoveAt(0);
            }
            Trace.WriteLine(this.host.GetType().Name + " " + name + "(" + string.Join(", ", args.Select(arg => Convert.ToString(arg, CultureInfo.InvariantCulture)).ToArray()) + ")", "ActiveX stand-in");
        }

        /// <summary>
        /// A trace log request (log_type, page_num, logPath, filter_start_date_time,
        /// filter_end_date_time, filter_bitmask, filter_text, max_record_per_page): page -1 stops a
        /// request; a page is written to logPath, where the caller reads it once the request has
        /// finished: "//Maximum Log: " and the number of records of that type in the period (an
        /// empty bound is none), then that page of them, newest first, max_record_per_page a page
        /// (all on one where it is -1).
        /// </summary>
        private void WriteTraceLog(object[] args)
        {
            short type = Convert.ToInt16(args[0]);
            int page = Convert.ToInt32(args[1]);
            if (page > 0 && !string.IsNullOrEmpty((string)args[2]))
            {
                List<LogRecord> logged;
                if (this.recorder == null || !recorderLogs.TryGetValue(this.recorder, out logged))
                    logged = new List<LogRecord>();
                DateTime from = (string)args[3] == "" ? DateTime.MinValue : DateTime.ParseExact((string)args[3], DateTimeFormat, CultureInfo.InvariantCulture);
                DateTime to = (string)args[4] == "" ? DateTime.MaxValue : DateTime.ParseExact((string)args[4], DateTimeFormat, CultureInfo.InvariantCulture);
                List<string> lines = logged.Where(record => record.Type == type).Select((record, i) => new { record.Time, Line = record.Line(i + 1) })
                    .Where(record => record.Time >= from && record.Time <= to)
                    .Select(record => record.Line).Reverse().ToList();
                int perPage = Convert.ToInt32(args[7]) > 0 ? Convert.ToInt32(args[7]) : lines.Count;
                File.WriteAllLines((string)args[2], new[] { "//Maximum Log: " + lines.Count }.Concat(lines.Skip((page - 1) * perPage).Take(perPage)).ToArray());
            }
            this.Raise("TS_on_log_file_finished", args[0]);
        }

        /// <summary>
        /// A login it accepts (url "address:port", serial number, user name): this control is
        /// connected to the recorder they name, which logs it.
        /// </summary>
        private void LogIn(string url, string serial, string user)
        {
            this.recorder = url + " " + serial;
            this.loginAddress = url.Split(':')[0];
            this.loginUser = user;
            this.Log(ConnectionLog, "Success", "Login", "");
        }

        /// <summary>
        /// A disconnect of this control from the recorder it is logged in to, which logs it.
        /// </summary>
        private void LogOut()
        {
            if (this.recorder == null)
                return;
            this.Log(ConnectionLog, "Success", "Logout", "");
            this.recorder = null;
        }

        /// <summary>
        /// A camera's setting set (its name, as the call names it, the camera and the value), kept
        /// by the recorder until it is saved; one set again replaces the one waiting.
        /// </summary>
        private void SetUnsaved(string setting, object cam, object value)
        {
            if (this.recorder == null)
                return;
            List<string[]> unsaved;
            if (!unsavedSettings.TryGetValue(this.recorder, out unsaved))
                unsavedSettings[this.recorder] = unsaved = new List<string[]>();
            string camera = Convert.ToString(cam, CultureInfo.InvariantCulture);
            unsaved.RemoveAll(change => change[0] == setting && change[1] == camera);
            unsaved.Add(new[] { setting, camera, Convert.ToString(value, CultureInfo.InvariantCulture) });
        }

        /// <summary>
        /// Its settings saved: the recorder logs each setting waiting, in its setting log.
        /// </summary>
        private void SaveSettings()
        {
            List<string[]> unsaved;
            if (this.recorder == null || !unsavedSettings.TryGetValue(this.recorder, out unsaved))
                return;
            foreach (string[] change in unsaved)
                this.Log(SettingLog, change[0].Replace('_', ' '), change[2], change[1]);
            unsaved.Clear();
        }

        private void Log(short type, string state, string action, string camera)
        {
            List<LogRecord> logged;
            if (!recorderLogs.TryGetValue(this.recorder, out logged))
                recorderLogs[this.recorder] = logged = new List<LogRecord>();
            logged.Add(new LogRecord(type, DateTime.Now, state, action, camera, this.loginAddress, this.loginUser));
        }

        /// <summary>
        /// (mode, numOfEvent, eventIDArray, souceIDArray, suspensionTimeArray): mode 0 suspends
        /// each event and source for the time its index names, mode 1 ends their suspensions.
        /// </summary>
        private void SetEventSuspension(object[] args)
        {
            string[] eventIDs = ((string)args[2]).Split(',');
            string[] sourceIDs = ((string)args[3]).Split(',');
            string[] times = ((string)args[4]).Split(',');
            for (int i = 0; i < Convert.ToInt32(args[1]); i++)
            {
                this.suspensions.RemoveAll(s => s.EventID == eventIDs[i] && s.SourceID == sourceIDs[i]);
                if (Convert.ToInt32(args[0]) == 0)
                    this.suspensions.Add(new Suspension(eventIDs[i], sourceIDs[i], DateTime.Now + suspensionTimes[int.Parse(times[i])]));
            }
            this.ReportSuspensions();
        }

        /// <summary>
        /// Its recording started or stopped as told (mode 0 manual, of the cameras listed; 1 by
        /// its schedule); it reports that its recording info changed.
        /// </summary>
        private void SetRecording(bool recording, short mode, string cams)
        {
            this.isRecording = recording;
            this.recordingMode = mode;
            this.recordingCams = cams;
            this.Raise("TS_on_recording_info_changed");
        }

        /// <summary>
        /// Its recording info (is_recording_enabled, is_time_lapse_enabled, time_lapse_mode,
        /// recording_mode, cam_list, recording_media_mask), as it was last started or stopped.
        /// </summary>
        private void ReportRecordingInfo()
        {
            this.Raise("TS_on_recording_info", this.isRecording ? 1 : 0, 0, 0, this.recordingMode, this.recordingCams, 0);
        }

        /// <summary>
        /// Its playback from the time given, playing on from now or held there.
        /// </summary>
        private void Play(DateTime from, bool playing)
        {
            this.playedFrom = from;
            this.playingSince = playing ? DateTime.Now : (DateTime?)null;
        }

        /// <summary>
        /// The time it has played to: where it played from, on by the time it has played since.
        /// </summary>
        private DateTime PlayedTime()
        {
            return this.playingSince == null ? this.playedFrom : this.playedFrom + (DateTime.Now - this.playingSince.Value);
        }

        /// <summary>
        /// The time of the frame it plays (ref datetime_str, "HH:mm:ss dd/MM/yyyy"); with no
        /// playback it has no frame, and answers the SDK's general error (-1).
        /// </summary>
        private object CurrentFrameTime(object[] args)
        {
            if (this.state != Playback)
                return (short)-1;
            args[0] = this.PlayedTime().ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            return (short)0;
        }

        /// <summary>
        /// The picture a camera's video window shows, which a snapshot takes: the stand-in renders
        /// no video, so it is a blank frame of the live size, sent encoded with its time as the
        /// control sends it (camIndex, ref returnCode, ref width, ref height, ref imgSize, ref
        /// imgDateTimeString).
        /// </summary>
        private object CurrentImage(object[] args)
        {
            using (var frame = new System.Drawing.Bitmap(704, 576))
            using (var encoded = new MemoryStream())
            {
                frame.Save(encoded, System.Drawing.Imaging.ImageFormat.Bmp);
                args[1] = (short)0;
                args[2] = (short)frame.Width;
                args[3] = (short)frame.Height;
                args[4] = (int)encoded.Length;
                args[5] = DateTime.Now.ToString(SdkDateTimeFormat, CultureInfo.InvariantCulture);
                return encoded.ToArray();
            }
        }

        /// <summary>
        /// Its arm schedule turned on or off: it arms by its schedule while that is on, and as the
        /// software sets it once it is off.
        /// </summary>
        private void SetArmSchedule(object state)
        {
            this.values["arm_schedule_state"] = state;
            this.values["arm_mode"] = Convert.ToInt16(state) != 0 ? ArmBySchedule : ArmBySoftware;
            this.ReportArming();
        }

        /// <summary>
        /// Its armed state (is_armed, is_enabled): as the software last set it, its arm input
        /// enabled.
        /// </summary>
        private void ReportArming()
        {
            this.Raise("TS_on_armed_state_changed", this.Kept("software_arm_state", (short)0), 1);
        }

        /// <summary>
        /// A picture setting of a camera (cam_id, ref support, ref cur_value, ref range_max, ref
        /// range_min, ref def_value, ref step): supported, 0 to 255 by steps of 1, 128 until set.
        /// </summary>
        private void ReportVideoSetting(string setting, object[] args)
        {
            args[1] = (ushort)1;
            args[2] = this.Kept(setting + args[0], (ushort)128);
            args[3] = (ushort)255;
            args[4] = (ushort)0;
            args[5] = (ushort)128;
            args[6] = (ushort)1;
        }

        /// <summary>
        /// Its cameras' sensors, reported once it is live as the control reports the sensors a
        /// recorder has (eventID, srcID from 1, state, timestr, vaType, triggeringStatus): each
        /// normal, none triggered.
        /// </summary>
        private void ReportSensors()
        {
            string now = DateTime.Now.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            foreach (short sensor in cameraSensors)
                for (short cam = 1; cam <= Cameras; cam++)
                    this.Raise("nx_on_event", sensor, cam, (short)0, now, (byte)0, 0);
        }

        private object Kept(string name, object otherwise)
        {
            object value;
            return this.values.TryGetValue(name, out value) ? value : otherwise;
        }

        private void ReportSuspensions()
        {
            this.suspensions.RemoveAll(s => s.EndTime <= DateTime.Now);
            this.Raise("TS_on_event_suspension_received_event",
                string.Join(",", this.suspensions.Select(s => s.EventID).ToArray()),
                string.Join(",", this.suspensions.Select(s => s.SourceID).ToArray()),
                string.Join(",", this.suspensions.Select(s => s.EndTime.ToString(SdkDateTimeFormat, CultureInfo.InvariantCulture)).ToArray()));
        }

        /// <summary>
        /// One record of a recorder's log: its type, when it was told, and what the remote event
        /// log lists of it (state, action, the camera, the address and user of the login).
        /// </summary>
        private class LogRecord
        {
            public readonly short Type;
            public readonly DateTime Time;
            private readonly string[] fields;

            public LogRecord(short type, DateTime time, string state, string action, string camera, string address, string user)
            {
                this.Type = type;
                this.Time = time;
                this.fields = new[] { state, action, camera, address, user };
            }

            /// <summary>
            /// Its line in a log page: event type, record number, time, date, state, channel,
            /// action, VA info, active channel, access media (the network, by which it was told),
            /// IP, location, phone, user name.
            /// </summary>
            public string Line(int number)
            {
                return string.Join(",", new[]
                {
                    this.Type.ToString(CultureInfo.InvariantCulture), number.ToString(CultureInfo.InvariantCulture),
                    this.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture), this.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    this.fields[0], "", this.fields[1], "", this.fields[2], "Network", this.fields[3], "", "", this.fields[4],
                });
            }
        }

        private class Suspension
        {
            public readonly string EventID;
            public readonly string SourceID;
            public readonly DateTime EndTime;

            public Suspension(string eventID, string sourceID, DateTime endTime)
            {
                this.EventID = eventID;
                this.SourceID = sourceID;
                this.EndTime = endTime;
            }
        }
    }
}
