// The recorder's side of the COM control stand-in (ComControlStandIn.cs): it keeps the calls
// each control received, so that a run or a test can see what reached the recorder (and writes
// them to the trace, which Mono shows with MONO_TRACE_LISTENER=Console.Out), and it answers the
// requests after which the project's code waits for the recorder: a trace log page, which it
// writes to the file asked for and reports finished (the stand-in recorder has logged nothing),
// and the event suspensions, which it keeps with their end times and reports when they are set
// or asked for; its recording, which it starts and stops as told, reporting the change and,
// when asked, its recording info, its hard disk being ready; the settings it is given read back,
// and a snapshot is the blank frame it shows (it renders no video). What the recorder reports of
// its own accord (an alarm input going off) comes only from a test's call to Report.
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

        /// <summary>
        /// The suspension times by the index the callers send (30 minutes, 1, 2, 4, 8 and 12
        /// hours, 1 and 2 days).
        /// </summary>
        private static readonly TimeSpan[] suspensionTimes =
        {
            TimeSpan.FromMinutes(30), TimeSpan.FromHours(1), TimeSpan.FromHours(2), TimeSpan.FromHours(4),
            TimeSpan.FromHours(8), TimeSpan.FromHours(12), TimeSpan.FromDays(1), TimeSpan.FromDays(2),
        };

        private readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();
        private readonly List<Suspension> suspensions = new List<Suspension>();
        private bool isRecording;
        private short recordingMode;
        private string recordingCams = "";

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
        /// A trace log request (log_type, page_num, logPath, ...): page -1 stops a request; a page
        /// is written to logPath, where the caller reads it once the request has finished.
        /// </summary>
        private void WriteTraceLog(object[] args)
        {
            if (Convert.ToInt32(args[1]) > 0 && !string.IsNullOrEmpty((string)args[2]))
                File.WriteAllText((string)args[2], "");
            this.Raise("TS_on_log_file_finished", args[0]);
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

        private void ReportSuspensions()
        {
            this.suspensions.RemoveAll(s => s.EndTime <= DateTime.Now);
            this.Raise("TS_on_event_suspension_received_event",
                string.Join(",", this.suspensions.Select(s => s.EventID).ToArray()),
                string.Join(",", this.suspensions.Select(s => s.SourceID).ToArray()),
                string.Join(",", this.suspensions.Select(s => s.EndTime.ToString(SdkDateTimeFormat, CultureInfo.InvariantCulture)).ToArray()));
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
