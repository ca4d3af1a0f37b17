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

            //the names the site-connection list (IC's ICListView) reads as an active event
            TRIGGERING = Triggering,
            TRIGGERED = Triggered,
            TRIGGERRED = Triggered,
            VIDEOSENT = Triggered,
            AUDIOSENT = Triggered,
            MEDICALALARM = Triggered,
            MEDICALTRIGGERING = Triggering,
            PanicAlarmTriggered = Triggered,

            //the names the event status list (EventStatusCtrl) reads: an open contact triggers, a close clears
            Close = Normal,
            Open = Triggering,
            RestoreOpen = Triggered,
            TamperClose = Tampering,
            RestoreTamperClose = Tampered,
            Restoration = 32,
            DbRestoration = 64,

            //the names the playback event indicator (EventIndicatorExCtrl) reads; BUTT is its "no entry" mark
            EVENT_STATUS_NONE = Normal,
            EVENT_STATUS_START_TRIGERRING = Triggering,
            EVENT_STATUS_ONGOING_TRIGERRING = Triggering,
            EVENT_STATUS_DIRECT_TRIGRRING = Triggering,
            EVENT_STATUS_END_TRIGRRING = Triggering,
            EVENT_STATUS_START_TRIGGERED = Triggered,
            EVENT_STATUS_ONGOING_TRIGGERED = Triggered,
            EVENT_STATUS_END_TRIGGERED = Triggered,
            EVENT_STATUS_BUTT = Uninstalled,

            //the variants the global event indicator (GlobalEventIndicatorCtrl) counts with triggering or triggered
            TamperingIgnore = 128,
            TamperingFaulty = 256,
            TamperingDeactivated = 512,
            TriggeredIgnore = 1024,
            TriggeredFaulty = 2048,

            //the transmitter event matrix statuses of GarraRex.NetworkManager's alarm packets, sent
            //as one byte; canceled takes 5, which triggering and triggered never make together
            TE_EVENT_STATUS_IDLE = 0,
            TE_EVENT_STATUS_CANCELED = 5,

            //the names VV's event manager reads: a source that is not there, an alarm
            //still waiting for its acknowledgement and one that has cleared but waits too
            NotAvailable = Uninstalled,
            Pending = Triggering,
            PendingWithFault = TriggeringAndTampered,
            CleanPending = Triggered,
            CleanWithFault = TriggeredAndTampered,
            PendingWithDisk = 4096,
            PendingWithDiskStorageReminder = 8192,
            PendingWithSitePollingFail = 16384,
            ACKAlarm = 32768,

            //the names the event suspension screen (VV) reads: the test statuses of a sensor and
            //a suspended alarm, and the names of the analytic alarm list, where an alarm that
            //has ended is reset
            TESTBEGIN = 65536,
            TESTFINISH = 131072,
            TESTCONFIRMED = 262144,
            ALARMSUSPENDED = 524288,
            EVENT_TRIGGERED = Triggering,
            EVENT_RESET = Triggered,

            //the further sensor and panel statuses the site map viewer (VV) tells apart, each a
            //value of its own
            DISABLED = 0x100001,
            TRIGGERING_NO_ALARM = 0x100002,
            TRIGGERING_NO_CONNECTION = 0x100003,
            TRIGGERING_UNSUPPORTED = 0x100004,
            TRIGGERING_DISABLED = 0x100005,
            TRIGGERING_NOT_NORMAL = 0x100006,
            INACTIVE_TRIGGERING = 0x100007,
            INACTIVE_TRIGGERED = 0x100008,
            ACTIVE_RELEASE_START = 0x100009,
            ACTIVE_RELEASE_PROCESS = 0x10000A,
            ACTIVE_ARMED = 0x10000B,
            ACTIVE_DISENGAGED = 0x10000C,
            ACTIVE_ALARM_MODE = 0x10000D,
            INACTIVE_ARMED = 0x10000E,
            INACTIVE_DISARMED = 0x10000F,
            INACTIVE_DISENGAGED = 0x100010,
            //the triggered variants VV's site connection list reads: an alarm that asks for
            //a printout, a text message or both (the list itself marks an alarm with a trouble
            //sensor with both)
            NeedToPrint = 1048576,
            NeedToSMS = 2097152,
            NeedToPrintAndSMS = NeedToPrint | NeedToSMS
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
            EventLog = 9,
            //the settings of every action at once, as a transmitter reports them
            Shared = 10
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
            ScheduleMaintenance = 2000,

            //the names the event status list (EventStatusCtrl) reads
            All = MaxTxerEvent,
            InputNO = 17,
            MotionDetect = Motion,
            HDDFailure = HardDisk,
            NetworkFailure = NetworkLoss,
            FlowAnalysis = Counting,
            Unattended = UnattendedObj,
            AudioAnalysis = Tamper,

            //the names the playback event indicator (EventIndicatorExCtrl) reads, in the order of the values 0 to 15
            EVENT_ALARM_OUT = ArmDisarmTamper,
            EVENT_TILT = SecuritySwitchTamper,
            EVENT_ALARM = Alarm,
            EVENT_MOTION = Motion,
            EVENT_VIDEOLOSS = VideoLoss,
            EVENT_HDD = HardDisk,
            EVENT_SYSTEMFAULE = SystemFailure,
            EVENT_TEMPERATURE = SystemTamper,
            EVENT_POWER = PowerFailure,
            EVENT_DOWNLOAD = Restart,
            EVENT_SWITCH = Schedule,
            EVENT_HDD_EXIST = HardDiskExist,
            EVENT_AUDIO = GuardExpired,
            EVENT_EMERCALL = GuardExpired1,
            EVENT_GENERAL = GuardExpired2,
            EVENT_NETWORK_LOSS = NetworkLoss,
            EVENT_NUMBER_OF = MaxTxerEvent,

            //the names the global event indicator (GlobalEventIndicatorCtrl) walks, one for each value 0 to 15
            ArmDisarmTamperTriggeringTypeEventID = ArmDisarmTamper,
            SecuritySwitchTamperTypeEventID = SecuritySwitchTamper,
            AlarmSensorTriggeringTypeEventID = Alarm,
            MotionTriggeringTypeEventID = Motion,
            VideoLossTriggeringTypeEventID = VideoLoss,
            DiskUsageTriggeringTypeEventID = HardDisk,
            SystemRedundantFailureTypeEventID = SystemFailure,
            ControlUnitTamperTypeEventID = SystemTamper,
            PowerFailureTriggeringTypeEventID = PowerFailure,
            ResetServerFailureTypeEventID = Restart,
            SureRECFailureTypeEventID = Schedule,
            DiskUsageTriggeredTypeEventID = HardDiskExist,
            GuardExpiredTriggeringTypeEventID = GuardExpired,
            OverHeatTriggeringTypeEventID = GuardExpired1,
            OverHeatTriggeredTypeEventID = GuardExpired2,
            NetworkLossTriggeringTypeEventID = NetworkLoss,

            //the transmitter event matrix of GarraRex.NetworkManager's alarm packets, indexed
            //by these values, after the normal events and InputNO
            TE_EVENT_MATRIX_SYSTEM_FLT = 18,
            TE_EVENT_MATRIX_UPS = 19,
            TE_EVENT_MATRIX_DI = 20,
            TE_EVENT_MATRIX_DO = 21,
            TE_EVENT_MATRIX_AI = 22,
            TE_EVENT_MATRIX_BWI = 23,
            TE_EVENT_MATRIX_SPEED_DOME = 24,
            TE_EVENT_MATRIX_VA = 25,
            TE_EVENT_MATRIX_VIDEO_LOSS = 26,
            TE_EVENT_MATRIX_MOTION_ROI = 27,
            TE_EVENT_MATRIX_UVSS_FAN_ROI = 28,
            TE_EVENT_MATRIX_UVSS_OPER_ROI = 29,
            TE_EVENT_MATRIX_NSA = 30,
            MAX_NUM_OF_EVENTS = 31,

            //the names VV's event manager reads, by the rows of its 16-row matrix: the
            //alarm sensors (Burglar is the Alarm row), the other sensor rows 3 and 4, four
            //relays in row 5, two enclosures in row 6, eight line-outs in row 11, one source
            //in each of the others
            Burglar = Alarm,
            Panic = 3,
            FireSensor = 4,
            SmartRelay = 5,
            TamperProofEnclosure = 6,
            LineOut = 11,
            Disk = 1,
            DoorIsOpened = 7,
            CentralStaffAssistanceAlarm = 8,
            AdminGlsOpened = 9,
            ClientGlsClosed = 10,
            CentralDoorContactProblem = 12,
            CentralCoverTamper = 13,
            CentralPlugIn = 14,
            GlobalEventIndicator = 15,

            //the names the event status window and the analytic alarm list (VV) read
            SENSOR = Alarm,
            TYPE_FLOW = Counting,
            TYPE_INTRUSION = Intrusion,
            TYPE_LOITER = Loitering,
            TYPE_MISSING = UnattendedObj,
            TYPE_TAMPER = Tamper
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
