/*
 * Holds the shared vocabulary for the RAID control messages: a service name, string labels, the
 * message envelope that the encoder and decoder serialize, and enums for drive status and events.
 * GetRaidStatusMsg carries a type and a list of name/value/index string triples, while RaidStatus
 * and RaidEvent model per-device state and logged events. ConvertRaidStatusTypeToString is the
 * only bridge from the status enum to the SSS_ display strings, which is why those constants
 * mirror the enum members.
 */
using System;
using System.Collections.Generic;

namespace BelteRia
{
    public class RaidControlGlobal
    {
        #region RequestServiceName
        public const string GARRAREX_RAID_CONTROL_SERIVCE_NAME = "GarraRexRaidControlService";
        #endregion

        #region Message,
        public const string NUMBER_OF_RAID = "NumOfRaid";
        public const string STATUS = "Status";
        public const string EVENT = "Event";

        /// <summary>
        /// The SSS_ strings are the outputs of ConvertRaidStatusTypeToString, one for each
        /// RaidStatusType member from None to Raid15Plus; several contain spaces, so Enum.Parse
        /// cannot turn them back into enum values.
        /// </summary>
        public const string SSS_NONE = "None";
        public const string SSS_NORMAL = "Normal";
        public const string SSS_DISABLED = "Disabled";
        public const string SSS_NEEDBUILDING = "Need building";
        public const string SSS_REBUILDING = "Rebuilding";
        public const string SSS_BROKEN = "Broken";
        public const string SSS_BOOTDISK = "Bootdisk";
        public const string SSS_BOOTMARK = "Bootmark";
        public const string SSS_NEEDAUTOREBUILD = "Need autorebuild";
        public const string SSS_VERIFYING = "Verifying";
        public const string SSS_INITIALIZING = "Initializing";
        public const string SSS_TRANSFORMING = "Transforming";
        public const string SSS_NEEDTRANSFORM = "Need transform";
        public const string SSS_NEEDINITIALIZING = "Need initializing";
        public const string SSS_BROKENREDUNDANT = "Broken redundant";
        public const string SSS_RAID15PLUS = "Raid15plus";
        #endregion
        /// <summary>
        /// GetRaidStatus is 0, so a default message, or a deserialized one whose msgType element is
        /// absent, reads as GetRaidStatus; AckGetRaidStatus is implicitly 1.
        /// </summary>
        public enum MsgType
        {
            GetRaidStatus = 0,
            AckGetRaidStatus
        }

        /// <summary>
        /// As a struct, default(GetRaidStatusMsg) or new GetRaidStatusMsg() leaves messageList
        /// null, so build it with the MsgType constructor before adding messages; copies of the
        /// struct share the same list object.
        /// </summary>
        public struct GetRaidStatusMsg
        {
            public MsgType msgType;
            public List<Message> messageList;

            public GetRaidStatusMsg(MsgType msgType)
            {
                this.msgType = msgType;
                messageList = new List<Message>();
            }
        }
        #region Raid Status
        /// <summary>
        /// All three fields are strings, so index is carried as text and any numeric parsing is
        /// left to the reader; XmlSerializer omits fields that are null.
        /// </summary>
        public struct Message
        {
            public string name;
            public string value;
            public string index;
            
            public Message(string name, string value, string index)
            {
                this.name = name;
                this.value = value;
                this.index = index;
            }
        }

        public struct RaidProductInfo
        {
            public string ProductID;
        }

        public enum RaidStatusType
        {
            /*
              ### None = 0 로 잡는 이유
              
		      HDD0 HotSwap Disk X
		      HDD0      
		      HDD1 HotSwap Disk X
		      HDD1
              
              의 Raid 상태가 아무것도 설정되지 않아 NULL로 잡히는 경우를 잡기 위함.
            */
            None = 0,
            Normal = 1,
            Disabled = 2,
            NeedBuilding = 3,
            Rebuilding = 4,
            Broken = 5,
            BootDisk = 6,
            BootMark = 7,
            NeedAutoRebuild = 8,
            Verifying = 9,
            Initializing = 10,
            Transforming = 11,
            NeedTransform = 12,
            NeedInitializing = 13,
            BrokenRedundant = 14,
            Raid15Plus = 15,
            /// <summary>
            /// CannotConnect has no SSS_ constant and no case in the switch, so
            /// ConvertRaidStatusTypeToString reports it as "None".
            /// </summary>
            CannotConnect = 16
        }

        /// <summary>
        /// Status holds any number of states for one deviceID; only the uint constructor creates
        /// the list, and copies of the struct share it.
        /// </summary>
        public struct RaidStatus
        {
            public uint deviceID;
            public List<RaidStatusType> Status;
            public RaidStatus(uint deviceID)
            {
                this.deviceID = deviceID;
                Status = new List<RaidStatusType>();
            }
        }

        /// <summary>
        /// Maps each status to its SSS_ label, with one case per member from None to Raid15Plus.
        /// Anything else, such as CannotConnect (16) or a cast value like (RaidStatusType)99, falls
        /// to default and yields "None", the same text as a real None, so the result cannot tell
        /// them apart.
        /// </summary>
        public static string ConvertRaidStatusTypeToString(RaidStatusType raidStatusType)
        {
            string result = string.Empty;
            switch (raidStatusType)
            {
                case RaidStatusType.None:
                    result = SSS_NONE;
                    break;
                case RaidStatusType.Normal:
                    result = SSS_NORMAL;
                    break;
                case RaidStatusType.Disabled:
                    result = SSS_DISABLED;
                    break;
                case RaidStatusType.NeedBuilding:
                    result = SSS_NEEDBUILDING;
                    break;
                case RaidStatusType.Rebuilding:
                    result = SSS_REBUILDING;
                    break;
                case RaidStatusType.Broken:
                    result = SSS_BROKEN;
                    break;
                case RaidStatusType.BootDisk:
                    result = SSS_BOOTDISK;
                    break;
                case RaidStatusType.BootMark:
                    result = SSS_BOOTMARK;
                    break;
                case RaidStatusType.NeedAutoRebuild:
                    result = SSS_NEEDAUTOREBUILD;
                    break;
                case RaidStatusType.Verifying:
                    result = SSS_VERIFYING;
                    break;
                case RaidStatusType.Initializing:
                    result = SSS_INITIALIZING;
                    break;
                case RaidStatusType.Transforming:
                    result = SSS_TRANSFORMING;
                    break;
                case RaidStatusType.NeedTransform:
                    result = SSS_NEEDTRANSFORM;
                    break;
                case RaidStatusType.NeedInitializing:
                    result = SSS_NEEDINITIALIZING;
                    break;
                case RaidStatusType.BrokenRedundant:
                    result = SSS_BROKENREDUNDANT;
                    break;
                case RaidStatusType.Raid15Plus:
                    result = SSS_RAID15PLUS;
                break;
                default:
                    result = SSS_NONE;
                    break;
            }
            return result;
        }
        #endregion

        #region Raid Event
        /// <summary>
        /// Numbering starts at 1, so a default EventType, as in a zero-initialized RaidEvent, is 0
        /// and matches no named member.
        /// </summary>
        public enum EventType
        {
            DeviceRemoved = 1,
            DevicePlugged = 2,
            DeviceError = 3,
            RebuildStart = 4,
            RebuildAbort = 5,
            RebuildFinished = 6,
            SpareTookOver = 7,
            RebuildFailed = 8,
            VerifyStarted = 9,
            VerifyAborted = 10,
            VerifyFailed = 11,
            verifyFinished = 12,
            InitializeStarted = 13,
            InitializeAborted = 14,
            InitializeFailed = 15,
            InitializeFinished = 16,
            VerifyDataError = 17,
            TransformStarted = 18,
            TransformAborted = 19,
            TransformFailed = 20,
            TransformFinished = 21,
            SmartFailed = 22,
            SmartPassed = 23,
            SectorRepairFailed = 24,
            SectorRepairSuccess = 25,
            EraseFailed = 26,
            EraseSuccess = 27,
            ContinueRebuildOnError = 28
        };

        /// <summary>
        /// If the struct is not filled in, eventDateTime defaults to DateTime.MinValue and every
        /// eventLocation number to 0.
        /// </summary>
        public struct RaidEvent
        {
            public DateTime eventDateTime;
            public EventType eventType;
            public EventLocation eventLocation;
        }

        /// <summary>
        /// The three numbers are plain ints with no range checks here; each defaults to 0, which
        /// cannot be told apart from a real index 0.
        /// </summary>
        public struct EventLocation
        {
            public int ControllerNo;
            public int ChannelNo;
            public int DeviceNo;
        }
        #endregion

    }


}
