using System;

namespace FenriNia

{
    [Serializable]
    public class FenriNia
    {
        public FenriNia()
        {
        }

        /// <summary>
        /// No [Flags] attribute is applied, so ToString prints a number for unnamed combinations.
        /// </summary>
        [Serializable]
        public enum EventStatus
        {
       
            /// <summary>
            /// Uninstalled is -1, so in two's complement every flag bit is set; bitwise tests such
            /// as (status &amp; Tampered) != 0 match it unless it is checked first.
            /// </summary>
            Uninstalled = -1,    
            Normal = 0,
            Triggering = 1,
            Tampered = 2,

            Triggered = 4,
            Tampering = 8,

            /// <summary>
            /// Combined values are sums of the single flags: 3 = Triggering(1) | Tampered(2), 6 =
            /// Tampered(2) | Triggered(4).
            /// </summary>
            TriggeringAndTampered = 3,
            TriggeredAndTampered = 6,

            /// <summary>
            /// 9 = Triggering(1) | Tampering(8), 12 = Triggered(4) | Tampering(8). No member holds
            /// Tampered with Tampering.
            /// </summary>
            TriggeringAndTampering = 9,
            TriggeredAndTampering = 12,

            //a broadcast that only tells of a change, the next flag
            Updated = 16,

            //the names the site-connection list (035's ICListView) reads as an active event
            TRIGGERING = Triggering,
            TRIGGERED = Triggered,
            TRIGGERRED = Triggered,
            VIDEOSENT = Triggered,
            AUDIOSENT = Triggered,
            MEDICALALARM = Triggered,
            MEDICALTRIGGERING = Triggering,
            PanicAlarmTriggered = Triggered
        }

        //rule action enumerator
        [Serializable]
        public enum EventActions
        {
            RecordingPrePostAlarm = 0,
            Switch = 1,
            DialBack = 2,
            Email = 3,
            LocalBuzzer = 4,
            LocalLED = 5,
            LiveAssociatedCam = 6,
            PTZ = 7,
            EventStatus = 8,
            EventLog = 9
        }

        //event type
        [Serializable]
        public enum EventTypes
        {
            //normal event starts here
            ArmDisarmTamper = 0,
            SecuritySwitchTamper = 1,
            Alarm = 2,
            Motion = 3,
            VideoLoss = 4,
            HardDisk = 5,
            SystemFailure = 6,
            SystemTamper = 7,
            PowerFailure = 8,
            Restart = 9,
            Schedule = 10,
            HardDiskExist = 11,
            GuardExpired = 12,
            GuardExpired1 = 13,
            GuardExpired2 = 14,
            NetworkLoss = 15,
            //max normal
            MaxTxerEvent = 16,

            //analytic event
            Counting = 1000,
            /// <summary>
            /// Analytic kinds sit between 1000 and MaxAnalyticEvent, separate from the normal kinds
            /// below MaxTxerEvent.
            /// </summary>
            Intrusion = 1001,
            Loitering = 1002,
            UnattendedObj = 1003,
            Tamper = 1004,
            //max analytic event
            MaxAnalyticEvent = 1005,

            //a transmitter broadcast event that no sensor raised, outside both ranges
            ScheduleMaintenance = 2000
        }

        //zone type
        [Serializable]
        public enum ZoneTypes
        {
            Normal = 0,
            Fire = 1,
            EntryExit = 2
        }

        //event matrix
        [Serializable]
        public struct EventMatrix
        {
            /// <summary>
            /// DateTime.Kind is kept as given; no time zone is fixed here.
            /// </summary>
            public DateTime eventDateTime;
            public EventStatus status;
        }
    }
}
